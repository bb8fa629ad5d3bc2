/*
 * Tests the scare scripts: SustoGeral, which plays one of five scares chosen by Tipo, the
 * ligarsusto triggers that arm them, and sustoslash. Which scares are left to play is kept in the
 * static fields tipo1 to tipo5 and PrimeiroSustoSlesh. Scene resets these before each test, and
 * they survive LoadLevel, so a rebuilt scene shows what an earlier one used up. Scare builds a
 * SustoGeral with every part it touches.
 */
using UnityEngine;
using Xunit;

public class ScareTests : Scene {
	SustoGeral Scare(int tipo) {
		SustoGeral scare = Add<SustoGeral>("susto");
		scare.Tipo = tipo;
		scare.ModeloAnima = new GameObject("modelo");
		scare.ModeloAnima.AddComponent<Animation>();
		scare.Armature = new GameObject("Armature");
		scare.apagarluz = new GameObject("luz");
		scare.apagarluz.AddComponent<Light>();
		scare.lanterna = new GameObject("lanterna");
		scare.som1 = new GameObject("som1");
		scare.som1.AddComponent<AudioSource>();
		scare.player = player;
		return scare;
	}

	/// <summary>
	/// tipo2 is set to 1 first because the base Scene resets it to 0.
	/// </summary>
	[Theory]
	[InlineData(1, "escondido")]
	[InlineData(2, "susto1")]
	[InlineData(3, "correndo")]
	[InlineData(4, "susto2")]
	[InlineData(5, "voando")]
	public void ScarePlaysOnceAtTheTouch(int tipo, string clip) {
		SustoGeral.tipo2 = 1;
		RenderSettings.ambientLight = new Color();
		SustoGeral scare = Scare(tipo);
		Engine.Step();
		scare.OnTriggerEnter(touch);
		Assert.True(scare.som1.audio.isPlaying);
		Assert.True(scare.anima.IsPlaying(clip));
		Assert.True(scare.anima[clip].speed > 0);
		// After 3.6 s the Armature is gone; types 2 and 4 also put the light and the ambient light
		// out, and types 4 and 5 move the player to a fixed spot.
		Run(3.6f);
		Assert.False(InScene(scare.Armature));
		Assert.Equal(tipo == 2 || tipo == 4, scare.apagarluz.light.intensity == 0);
		Assert.Equal(tipo == 2 || tipo == 4, RenderSettings.ambientLight.Equals(Color.black));
		if(tipo >= 4)
			Assert.Equal(new Vector3(-5.61f, 2, -15.7f), player.transform.localPosition);

		// The rebuilt scene tests what the played scare left in the statics: the clip does not
		// start by itself, and only type 2 keeps its object.
		Application.LoadLevel("Estudio2");
		scare = Scare(tipo);
		Engine.Step();
		Assert.False(scare.anima.IsPlaying(clip));
		Assert.Equal(tipo == 2, InScene(scare.gameObject));
	}

	/// <summary>
	/// The runner is hidden from Start; one second after the touch it shows, between 7.5 and 8.5
	/// along z.
	/// </summary>
	[Fact]
	public void RunnerWaitsHiddenThenRunsForward() {
		SustoGeral scare = Scare(3);
		Engine.Step();
		Assert.False(scare.gameObject.active);
		scare.OnTriggerEnter(touch);
		Run(1);
		Assert.True(scare.gameObject.active);
		Assert.InRange(scare.transform.position.z, 7.5f, 8.5f);
	}

	/// <summary>
	/// Entering the first trigger turns area_ligar on and sets the static PrimeiroSustoSlesh to 1
	/// for later scenes.
	/// </summary>
	[Fact]
	public void FirstTriggerLightsTheAreaAndMarksTheSlash() {
		ligarsusto trigger = Add<ligarsusto>("ligarsusto");
		trigger.area_ligar = new GameObject("area_ligar");
		trigger.area_ligar.active = false;
		Engine.Step();
		trigger.OnTriggerEnter(touch);
		Assert.True(trigger.area_ligar.active);
		Assert.Equal(1, ligarsusto.PrimeiroSustoSlesh);
	}

	/// <summary>
	/// Each round loads a fresh scene with the flag still 1; the Start choice is random, so out of
	/// 60 the lights must go out at least once and stay on at least once, with the flashlight
	/// turned on whenever they go out.
	/// </summary>
	[Fact]
	public void AfterTheSlashALaterStartSometimesPutsTheLightsOut() {
		ligarsusto.PrimeiroSustoSlesh = 1;
		int dark = 0;
		for(int i = 0; i < 60; i++){
			ligarsusto trigger = Add<ligarsusto>("ligarsusto");
			trigger.apagarluz = new GameObject("luz");
			Light light = trigger.apagarluz.AddComponent<Light>();
			trigger.lanterna = new GameObject("lanterna");
			trigger.lanterna.active = false;
			Engine.Step();
			if(light.intensity == 0){
				Assert.True(trigger.lanterna.active);
				dark++;
			}
			Application.LoadLevel("Estudio2");
		}
		Assert.InRange(dark, 1, 59);
	}

	/// <summary>
	/// A type 2 trigger keeps susto2prefab hidden while tipo2 is 0 and shows it on a touch only
	/// after tipo2 becomes 1.
	/// </summary>
	[Fact]
	public void SecondTriggerShowsItsScareOnlyOnceArmed() {
		ligarsusto trigger = Add<ligarsusto>("ligarsusto");
		trigger.Tipo = 2;
		trigger.susto2prefab = new GameObject("susto2");
		Engine.Step();
		Assert.False(trigger.susto2prefab.active);
		trigger.OnTriggerEnter(touch);
		Assert.False(trigger.susto2prefab.active);
		SustoGeral.tipo2 = 1;
		trigger.OnTriggerEnter(touch);
		Assert.True(trigger.susto2prefab.active);
	}

	/// <summary>
	/// Two frames after the touch the animator plays "susto slash", the sound starts and the plane
	/// is at y 1; Grupo_slash is gone within 2.5 s.
	/// </summary>
	[Fact]
	public void SlashPlaysRisesAndGoes() {
		sustoslash slash = Add<sustoslash>("sustoslash");
		Animator animator = slash.gameObject.AddComponent<Animator>();
		slash.Grupo_slash = new GameObject("Grupo_slash");
		slash.playefeito = new GameObject("playefeito");
		slash.playefeito.AddComponent<AudioSource>();
		slash.plano = new GameObject("plano");
		Engine.Step();
		slash.OnTriggerEnter(touch);
		Engine.Step();
		Engine.Step();
		Assert.Equal("susto slash", animator.playing);
		Assert.True(slash.playefeito.audio.isPlaying);
		Assert.Equal(1, slash.plano.transform.position.y);
		Run(2.5f);
		Assert.False(InScene(slash.Grupo_slash));
	}
}
