// The host's part of the Unity engine: it builds each scene in code, runs frames on the stand-in
// engine and gives the clicks, triggers and keys a player would.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static void Main() {
		// The menu scene, on a 1920x1080 screen.
		Screen.width = 1920;
		Screen.height = 1080;
		Application.LoadLevel("CenaMenu");
		CenaMenu cenaMenu = new GameObject("CenaMenu").AddComponent<CenaMenu>();
		cenaMenu.Loading = new GameObject("Loading");
		Engine.Step();
		Console.WriteLine("resolution: " + Screen.width + "x" + Screen.height);
		cenaMenu.CarregarCena("Estudio1");
		Console.WriteLine("scene: " + Application.loadedLevelName);

		// Estudio1: the player, the HUD, a hinged door and the drum piece Tom1.
		GameObject player = new GameObject("FPSController");
		player.tag = "Player";
		Collider playerCollider = player.AddComponent<Collider>();
		hud_geral hud = new GameObject("HUD").AddComponent<hud_geral>();
		new GameObject("loadingcena");
		new GameObject("open").AddComponent<Image>();
		GameObject door = new GameObject("porta");
		porta p = door.AddComponent<porta>();
		p.SomAbrirPorta = door.AddComponent<AudioSource>();
		p.SomFecharPorta = door.AddComponent<AudioSource>();
		GameObject tom = new GameObject("Tom1");
		tom.AddComponent<AudioSource>();
		tom.AddComponent<Collider>();
		tom.AddComponent<bateria>().NoCenario = true;
		Engine.Step();

		// The player walks into the drum piece and up to the door, then clicks the open button.
		tom.GetComponent<bateria>().OnTriggerEnter(playerCollider);
		Console.WriteLine("save: " + PlayerPrefs.GetString("savebateria"));
		p.OnTriggerEnter(playerCollider);
		p.OnTriggerStay(playerCollider);
		hud.AbrirPortal();
		while(!p.PortaAberta || door.transform.localEulerAngles.z < 90)
			Engine.Step();
		Console.WriteLine("door angle: " + door.transform.localEulerAngles.z);
		Engine.PressKey(KeyCode.Escape);
		Engine.Step();
		Console.WriteLine("scene: " + Application.loadedLevelName);

		// cenabateria: the count and the display copy of Tom1, which the player clicks.
		menu m = new GameObject("menu").AddComponent<menu>();
		m.Loading = new GameObject("Loading");
		m.SetText = new GameObject("SetText");
		Text text = m.SetText.AddComponent<Text>();
		GameObject copy = new GameObject("Tom1");
		copy.AddComponent<AudioSource>();
		copy.AddComponent<Collider>();
		copy.AddComponent<bateria>();
		Engine.Step();
		Console.WriteLine("count: " + text.text + ", Tom1 shown: " + Engine.objects.Contains(copy));
		Engine.Mouse(copy, "OnMouseDown");
		Console.WriteLine("Tom1 played: " + copy.audio.isPlaying);
	}
}
