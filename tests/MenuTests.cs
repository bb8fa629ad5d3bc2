using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene {
	/// <summary>
	/// From 1920x1080, Start sets 853x480, Escape asks to quit, and CarregarCena shows the loading
	/// object before loading.
	/// </summary>
	[Fact]
	public void MainMenuSetsResolutionLoadsAndQuits() {
		Screen.width = 1920;
		Screen.height = 1080;
		CenaMenu cenaMenu = Add<CenaMenu>("CenaMenu");
		GameObject loading = cenaMenu.Loading = new GameObject("Loading");
		loading.active = false;
		Engine.Step();
		Assert.Equal((853, 480), (Screen.width, Screen.height));
		Engine.PressKey(KeyCode.Escape);
		Engine.Step();
		Assert.True(Application.quitRequested);
		cenaMenu.CarregarCena("Estudio1");
		Assert.True(loading.active);
		Assert.Equal("Estudio1", Application.loadedLevelName);
	}

	/// <summary>
	/// The count is the number of "1" flags out of 16: the second row has two, Tom1 and Bombo1.
	/// Escape then shows loading and goes back to CenaMenu.
	/// </summary>
	[Theory]
	[InlineData("", "0/16")]
	[InlineData("#Tom1,1#Tom2,0#Bombo1,1", "2/16")]
	public void DrumCountShowsTheSavedPieces(string save, string count) {
		PlayerPrefs.SetString("savebateria", save);
		menu m = Add<menu>("menu");
		GameObject loading = m.Loading = new GameObject("Loading");
		m.SetText = new GameObject("SetText");
		Text text = m.SetText.AddComponent<Text>();
		Engine.Step();
		Assert.Equal(count, text.text);
		Assert.False(loading.active);
		Engine.PressKey(KeyCode.Escape);
		Engine.Step();
		Assert.True(loading.active);
		Assert.Equal("CenaMenu", Application.loadedLevelName);
	}

	/// <summary>
	/// Each button is called by reflection under its own name, so a renamed or non-public method
	/// makes GetMethod give null and the test fail; Cena7 to Cena9 all load the same scene.
	/// </summary>
	[Theory]
	[InlineData("Cena1", "CameraRelativeSetup")]
	[InlineData("Cena2", "FirstPersonSetup")]
	[InlineData("Cena3", "FirstPersonTilt")]
	[InlineData("Cena4", "PlayerRelativeSetup")]
	[InlineData("Cena5", "SidescrollSetup")]
	[InlineData("Cena6", "TapControlSetup")]
	[InlineData("Cena7", "CameraRelativeSetup")]
	[InlineData("Cena8", "CameraRelativeSetup")]
	[InlineData("Cena9", "CameraRelativeSetup")]
	public void SceneButtonsLoadTheirScenes(string button, string scene) {
		cenas c = Add<cenas>("cenas");
		typeof(cenas).GetMethod(button).Invoke(c, null);
		Assert.Equal(scene, Application.loadedLevelName);
	}
}
