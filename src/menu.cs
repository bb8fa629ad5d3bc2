/*
 * Scene menu that hides the loading object, returns to CenaMenu on Escape, and shows collected
 * drum pieces as n/16. It gets n by counting flag-1 entries in the savebateria string that bateria
 * writes.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class menu : MonoBehaviour {
	public GameObject Loading;
	public GameObject SetText;
	int nbateria = 0;
	

	public void Start () {
		Loading.active = false;
		SetTextSave();
	}
	
	public void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
			CarregarCena("CenaMenu");
	}
	public void CarregarCena(string NomeCena) {
		Loading.active = true;
		Application.LoadLevel(NomeCena);
	}
	public void SetTextSave(){
		if(!string.IsNullOrEmpty(PlayerPrefs.GetString("savebateria"))){
			string savebateria = PlayerPrefs.GetString("savebateria");
			string[] aux = savebateria.Split('#');
			
			savebateria = string.Empty;
			
			foreach(string y in aux){
				string[] e = y.Split(',');
				// Entries without a comma, such as the empty item after the trailing '#', are
				// skipped; for example, "Tom1,1#Tom2,0#" counts 1.
				if(e.Length > 1)
					if(e[1]=="1")
						nbateria += 1;
			}
			Text texto = (Text)SetText.GetComponent(typeof(Text));
			texto.text = string.Empty + nbateria +"/16";
		}
		else{
			Text texto = (Text)SetText.GetComponent(typeof(Text));
			texto.text = "0/16";
		}
	}
}
