/*
 * Shows a button while the Player is in the trigger and opens the URL in the static linkpromos
 * when clicked. Entering sets it to this instance's a, and leaving clears it.
 */
using UnityEngine;

[System.Serializable]
public class linkpromo : MonoBehaviour {
	public GameObject bt;
	public string a;
	public static string linkpromos;

	public void Start () {
		linkpromos = a;
	}
	
	public void Update () {
	
	}

	public void AoClicar(){
		Application.OpenURL(linkpromos);
	}
	public void OnTriggerEnter(Collider collision){
		if(collision.tag == "Player"){
			linkpromos = a;
			bt.active = true;
		}
	}
	public void OnTriggerExit(Collider collision){
		if(collision.tag == "Player"){
			linkpromos = string.Empty;
			bt.active = false;
		}
	}
}
