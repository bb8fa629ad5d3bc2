/*
 * Menu scene controller that forces a fullscreen resolution 480 pixels high, quits on Escape, and
 * shows the Loading object before it loads a scene.
 */
using UnityEngine;

[System.Serializable]
public class CenaMenu : MonoBehaviour {

	public GameObject Loading;
	public void Start () {
		// Keeps the screen's aspect ratio with integer math; for example, 1920x1080 gives
		// 480*1920/1080 = 853.
		int proporcao = 480*Screen.width/Screen.height;
		Screen.SetResolution(proporcao,480,true);
		
	}
	
	public void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	public void CarregarCena(string NomeCena) {
		Loading.active = true;
		Application.LoadLevel(NomeCena);
	}
}
