using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep their state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene with a fresh save, the scares unplayed and the player in it.
public abstract class Scene {
	protected readonly GameObject player;
	protected readonly Collider touch;

	protected Scene() {
		Application.LoadLevel("Estudio2");
		Application.quitRequested = false;
		PlayerPrefs.SetString("savebateria", "");
		SustoGeral.tipo1 = SustoGeral.tipo2 = 0;
		SustoGeral.tipo3 = SustoGeral.tipo4 = SustoGeral.tipo5 = 1;
		ligarsusto.PrimeiroSustoSlesh = 0;
		hud_geral.PortalCena = hud_geral.PortalSpawn = string.Empty;
		hud_geral.OpenClicado = false;
		player = new GameObject("FPSController");
		player.tag = "Player";
		touch = player.AddComponent<Collider>();
	}
	protected static T Add<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}
	protected static void Run(float seconds) {
		for(float end = Time.time + seconds; Time.time < end;)
			Engine.Step();
	}
	protected static bool InScene(GameObject go) {
		return Engine.objects.Contains(go);
	}
	// A door beside the HUD objects that porta looks up.
	protected static porta Door() {
		new GameObject("loadingcena");
		new GameObject("open").AddComponent<Image>();
		porta door = Add<porta>("porta");
		door.SomAbrirPorta = door.gameObject.AddComponent<AudioSource>();
		door.SomFecharPorta = door.gameObject.AddComponent<AudioSource>();
		return door;
	}
}
