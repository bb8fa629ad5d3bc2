/*
 * Handles 16 collectible drum pieces, tracked by object name in the PlayerPrefs string savebateria
 * as name,flag entries separated by '#'. A copy with NoCenario spins in the level. When the Player
 * touches it, it sets its flag to 1, plays its sound three times and destroys itself. A display
 * copy without NoCenario is kept only if its flag is already 1, and it grows and plays its sound
 * when clicked. menu counts the flags to show progress.
 */
using UnityEngine;

[System.Serializable]
public class bateria : MonoBehaviour {
	

	public bool NoCenario;
	/// <summary>
	/// Captured in Start so that click enlargements can be undone exactly.
	/// </summary>
	Vector3 TamanhoOriginal;
	public AudioSource audio2;
	string savebateria;
	bool EstaSalvo;
	public bool PrimeiraBateria = false;
	public GameObject PrimeiraBateriaObj;
	public string EmQualCena;
	/// <summary>
	/// Cleared on the first pickup, so further trigger entries during the 1.6 s before destruction
	/// do not save or play again.
	/// </summary>
	bool AoFechar = true;

	public void Start(){
		TamanhoOriginal = gameObject.transform.localScale;
		audio2 = GetComponent<AudioSource>();

		if(string.IsNullOrEmpty(PlayerPrefs.GetString("savebateria"))){
			// The default save lists every piece with flag 0. Each entry ends with '#', so Split
			// leaves an empty last item that the Length check skips.
			savebateria = "Tom1,0#Tom2,0#Tom3,0#Tom4,0#Tom5,0#Redoblante1,0#Redoblante2,0#Chancha1,0#Chancha2,0#Bombo1,0#Bombo2,0#Prato1,0#Prato2,0#Prato3,0#Prato4,0#Prato5,0#";
			PlayerPrefs.SetString("savebateria",savebateria);
		}
		// Display copies are solid, so they cannot be collected again but still take clicks.
		if(!NoCenario)
			transform.collider.isTrigger = false;

		if(!string.IsNullOrEmpty(PlayerPrefs.GetString("savebateria"))){
		savebateria = PlayerPrefs.GetString("savebateria");
		string[] aux = savebateria.Split('#');
		
		savebateria = string.Empty;
		
		// Looks for this object's own name with flag 1. For example, with "Tom2,1" saved, a level
		// Tom2 is destroyed and a display Tom2 is kept.
		foreach(string y in aux){
			string[] e = y.Split(',');
			if(e.Length > 1)
				if(e[0] == gameObject.name && e[1]=="1") {
					EstaSalvo = true;
					if(NoCenario)
						Destroy(gameObject);
					}
			}
		// The else pairs with the name test: an uncollected Bombo1 display is deactivated, and any
		// other uncollected display is destroyed.
		if(!EstaSalvo && !NoCenario)
			if(gameObject.name == "Bombo1")
				gameObject.active = false;
			else
				Destroy(gameObject);
		}

	}
	public void Update(){
		// 50 degrees a second, 1 a frame at 50 frames a second.
		if(NoCenario)
			transform.Rotate(0,50 * Time.deltaTime,0);
	}
	public void OnMouseDown(){
		// Grows by 10% on press. OnMouseUp or the 0.3 s VoltarAoTamanho then restore the saved
		// scale rather than dividing it back.
		gameObject.transform.localScale *= 1.1f;
		audio2.audio.Play();
		Invoke("VoltarAoTamanho",0.3f);
	}
	public void OnMouseUp() {
		gameObject.transform.localScale = TamanhoOriginal;
	}
	public void VoltarAoTamanho() {
		gameObject.transform.localScale = TamanhoOriginal;
	}
	public void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "Player") {
			if(NoCenario && AoFechar){
				AoFechar = false;
			// Re-reads the save because other pieces may have written it since Start; an empty
			// save is first reset to the default.
			if(!string.IsNullOrEmpty(PlayerPrefs.GetString("savebateria")))
				savebateria = PlayerPrefs.GetString("savebateria");
			else {
				savebateria = "Tom1,0#Tom2,0#Tom3,0#Tom4,0#Tom5,0#Redoblante1,0#Redoblante2,0#Chancha1,0#Chancha2,0#Bombo1,0#Bombo2,0#Prato1,0#Prato2,0#Prato3,0#Prato4,0#Prato5,0#";
				PlayerPrefs.SetString("savebateria",savebateria);
			}
			string[] aux = savebateria.Split('#');
			
			savebateria = string.Empty;
			
			// Rebuilds the save with this piece's flag set to 1, writing a '#' before each entry.
			// For Tom2, "Tom1,0#Tom2,0#" becomes "#Tom1,0#Tom2,1"; later reads skip the leading
			// empty item.
			foreach(string y in aux){
				string[] e = y.Split(',');
				if(e.Length > 1)
					if(e[0] == gameObject.name){
						e[1] = "1";
						savebateria += "#" + e[0] + "," + e[1];
					}
					else
						savebateria += "#" + y;
			}
			PlayerPrefs.SetString("savebateria",savebateria);
				if(gameObject.name == "Bombo1" && PrimeiraBateria)
					PrimeiraBateriaObj.active = true;
				// Plays the sound at 0, 0.25 and 0.8 s, then destroys the piece at 1.6 s.
				Invoke("PlayFim",0);
				Invoke("PlayFim",0.25f);
				Invoke("PlayFim",0.8f);
				Invoke("PlayFimFechar",1.6f);
			}
		}
	}
	public void PlayFim(){
		audio2.audio.Play();
	}
	public void PlayFimFechar(){
		Destroy(gameObject);
	}
}
