using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DoorTests : Scene {
	readonly hud_geral hud;

	public DoorTests() {
		hud = Add<hud_geral>("HUD");
	}

	/// <summary>
	/// Reads the local y of the active object with that name; the tests expect 1000 while a UI
	/// piece is put away and 0 while it shows.
	/// </summary>
	static float Y(string name) {
		return GameObject.Find(name).transform.localPosition.y;
	}

	/// <summary>
	/// The touch and the click come in the same frame, so the click already finds the player
	/// inside; Run(2) then gives the hinge about 100 frames of 0.02 s.
	/// </summary>
	[Fact]
	public void ClickOpensAndClosesAHingedDoor() {
		porta door = Door();
		Engine.Step();
		door.OnTriggerEnter(touch);
		door.OnTriggerStay(touch);
		hud.AbrirPortal();
		Run(2);
		// The range leaves room for the last frame's step to overshoot 90 a little.
		Assert.InRange(door.transform.localEulerAngles.z, 89, 91.3f);
		Assert.True(door.SomAbrirPorta.isPlaying);
		hud.AbrirPortal();
		Run(2);
		float z = door.transform.localEulerAngles.z;
		// Angles read back in 0..360, so a close that passes zero by half a degree reads 359.5,
		// not -0.5; both sides of zero count as shut.
		Assert.True(z < 1 || z > 358.7f, "closed at " + z);
		Assert.True(door.SomFecharPorta.isPlaying);
	}

	/// <summary>
	/// With PortalEscada set, the button takes the stair sprite on entry and goes back to the door
	/// sprite and y 1000 on leaving.
	/// </summary>
	[Fact]
	public void OpenButtonShowsInTheTriggerAndHidesOnLeaving() {
		porta door = Door();
		door.PortalEscada = true;
		door.SpriteEscada = new Sprite();
		door.SpritePorta = new Sprite();
		Engine.Step();
		Image open = GameObject.Find("open").GetComponent<Image>();
		Assert.Equal(1000, Y("open"));
		door.OnTriggerEnter(touch);
		Assert.Equal(0, Y("open"));
		Assert.Same(door.SpriteEscada, open.sprite);
		door.OnTriggerExit(touch);
		Assert.Equal(1000, Y("open"));
		Assert.Same(door.SpritePorta, open.sprite);
	}

	/// <summary>
	/// ComoAbrir 2 makes the door slide along x instead of swinging: about -2.2 after one second
	/// open, and back near 0 after the second click.
	/// </summary>
	[Fact]
	public void SlidingDoorMovesBackAndForth() {
		porta door = Door();
		door.ComoAbrir = 2;
		Engine.Step();
		door.OnTriggerStay(touch);
		hud.AbrirPortal();
		Run(1);
		// Only OnTriggerStay is sent here, so the click is taken without any OnTriggerEnter.
		Assert.InRange(door.transform.localPosition.x, -2.29f, -2.16f);
		hud.AbrirPortal();
		Run(1);
		Assert.InRange(door.transform.localPosition.x, 0, 0.13f);
	}

	/// <summary>
	/// With no door in the scene the click flag stays up at 1.9 s and is down by 2.1 s, so it
	/// lapses after about two seconds.
	/// </summary>
	[Fact]
	public void ClickThatNoDoorTakesExpires() {
		Engine.Step();
		hud.AbrirPortal();
		Run(1.9f);
		Assert.True(hud_geral.OpenClicado);
		Run(0.2f);
		Assert.False(hud_geral.OpenClicado);
	}

	/// <summary>
	/// A door with PortalCena loads that scene on the click, one frame later, and shows loadingcena
	/// at y 0 first.
	/// </summary>
	[Fact]
	public void PortalDoorTakesThePlayerToItsSpawn() {
		porta door = Door();
		door.PortalCena = "corredor1";
		door.PortalSpawn = "spawn2";
		Engine.Step();
		GameObject loading = GameObject.Find("loadingcena");
		door.OnTriggerStay(touch);
		hud.AbrirPortal();
		Engine.Step();
		Assert.Equal(0, loading.transform.localPosition.y);
		Assert.Equal("corredor1", Application.loadedLevelName);

		// LoadLevel cleared every object, so the test builds the new scene by hand; only static
		// fields and PlayerPrefs carry over from the old one. After the next Step the arrival must
		// sit on spawn2 with its rotation, and the test expects SustoGeral.tipo2 at 1.
		GameObject spawn = new GameObject("spawn2");
		spawn.transform.position = new Vector3(3, 0, 4);
		spawn.transform.rotation = Quaternion.Euler(0, 90, 0);
		GameObject arrived = new GameObject("FPSController");
		Add<hud_geral>("HUD");
		Door();
		Engine.Step();
		Assert.Equal(spawn.transform.position, arrived.transform.position);
		Assert.Equal(spawn.transform.rotation, arrived.transform.rotation);
		Assert.Equal(1, SustoGeral.tipo2);
	}

	/// <summary>
	/// A hidden portal needs no click: entering the trigger loads its scene at once.
	/// </summary>
	[Fact]
	public void HiddenPortalLoadsOnTouch() {
		porta door = Door();
		door.PortalEscondido = true;
		door.PortalCena = "Escritorio1";
		Engine.Step();
		door.OnTriggerEnter(touch);
		Assert.Equal("Escritorio1", Application.loadedLevelName);
	}

	/// <summary>
	/// loadedLevelName is set directly rather than through LoadLevel, so the door and the HUD stay
	/// in the scene while Start reads the name and picks the other studio and its spawn.
	/// </summary>
	[Theory]
	[InlineData("Estudio1", "Estudio3", "spawn3")]
	[InlineData("Estudio3", "Estudio1", "spawn1")]
	public void AmazonDoorsSwapTheStudios(string from, string to, string spawn) {
		Application.loadedLevelName = from;
		porta door = Door();
		door.amazon = true;
		Engine.Step();
		Assert.Equal((to, spawn), (door.PortalCena, door.PortalSpawn));
	}

	/// <summary>
	/// PressKey holds Escape for one Step only, so the script has to read it in that frame's
	/// Update.
	/// </summary>
	[Fact]
	public void EscapeLoadsTheDrumScene() {
		Door();
		Engine.Step();
		Engine.PressKey(KeyCode.Escape);
		Engine.Step();
		Assert.Equal("cenabateria", Application.loadedLevelName);
	}

	/// <summary>
	/// The button bt starts inactive and follows the player in and out; the click hides it, shows
	/// loading at y 0 and loads nomecena.
	/// </summary>
	[Fact]
	public void DrumDoorButtonShowsInsideAndLoadsOnClick() {
		PortaBateria door = Add<PortaBateria>("PortaBateria");
		door.bt = new GameObject("bt");
		door.bt.active = false;
		door.loading = new GameObject("loading");
		door.loading.transform.localPosition = new Vector3(0, 1000, 0);
		door.nomecena = "cenabateria";
		Engine.Step();
		door.OnTriggerEnter(touch);
		Assert.True(door.bt.active);
		door.OnTriggerExit(touch);
		Assert.False(door.bt.active);
		door.OnTriggerEnter(touch);
		door.AoClicar();
		Assert.Equal(0, door.loading.transform.localPosition.y);
		Assert.False(door.bt.active);
		Assert.Equal("cenabateria", Application.loadedLevelName);
	}

	/// <summary>
	/// OpenURL only records the address in this engine, so the test reads it back from
	/// Application.openedURL.
	/// </summary>
	[Fact]
	public void PromoLinkOpensWhileInside() {
		linkpromo link = Add<linkpromo>("linkpromo");
		link.bt = new GameObject("bt");
		link.a = "http://localhost/promo";
		Engine.Step();
		link.OnTriggerEnter(touch);
		Assert.True(link.bt.active);
		link.AoClicar();
		Assert.Equal("http://localhost/promo", Application.openedURL);
		link.OnTriggerExit(touch);
		Assert.False(link.bt.active);
	}

	/// <summary>
	/// Without parenting, localRotation is the same value as rotation, so the player must take the
	/// target's exact position and rotation.
	/// </summary>
	[Fact]
	public void TeleportMovesWhatEntersOntoTheTarget() {
		ModarDeLugar teleport = Add<ModarDeLugar>("ModarDeLugar");
		teleport.target = new GameObject("target");
		teleport.target.transform.position = new Vector3(1, 2, 3);
		teleport.target.transform.rotation = Quaternion.Euler(0, 45, 0);
		Engine.Step();
		teleport.OnTriggerEnter(touch);
		Assert.Equal(new Vector3(1, 2, 3), player.transform.position);
		Assert.Equal(teleport.target.transform.rotation, player.transform.localRotation);
	}
}
