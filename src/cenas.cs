/*
 * Offers nine parameterless methods that each load a fixed scene by name, so each can be bound to
 * a UI button event without an argument. Cena1, Cena7, Cena8 and Cena9 load the same scene.
 */
using UnityEngine;

[System.Serializable]
public class cenas : MonoBehaviour {

     public void Start() {
		
	}
	
	// Update is called once per frame
	public void Update () {
		
	}

	public void Cena1() {
		Application.LoadLevel("CameraRelativeSetup");
	}
	public void Cena2() {
		Application.LoadLevel("FirstPersonSetup");
	}
	public void Cena3() {
		Application.LoadLevel("FirstPersonTilt");
	}
	public void Cena4() {
		Application.LoadLevel("PlayerRelativeSetup");
	}
	public void Cena5() {
		Application.LoadLevel("SidescrollSetup");
	}
	public void Cena6() {
		Application.LoadLevel("TapControlSetup");
	}
	public void Cena7() {
		Application.LoadLevel("CameraRelativeSetup");
	}
	public void Cena8() {
		Application.LoadLevel("CameraRelativeSetup");
	}
	public void Cena9() {
		Application.LoadLevel("CameraRelativeSetup");
	}
}
