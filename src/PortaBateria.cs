/*
 * Shows the button bt while the Player is in the trigger. Clicking reveals the loading object,
 * hides the button and loads the scene named in nomecena.
 */
using UnityEngine;

[System.Serializable]
public class PortaBateria : MonoBehaviour {

	public GameObject bt;
	public GameObject loading;
	public string nomecena;
	public void Start () {
	
	}
	public void Update () {
	
	}
	public void AoClicar(){
		Vector3 q = loading.transform.localPosition;
		// Setting y to 0 brings the loading object into view; porta uses the same scheme, parking
		// such objects at y 1000.
		q.y = 0;
		loading.transform.localPosition = q;

		bt.active = false;
		Application.LoadLevel(nomecena);
	}
	public void OnTriggerEnter(Collider collision){
		if(collision.tag == "Player")
			bt.active = true;
	}
	public void OnTriggerExit(Collider collision){
		if(collision.tag == "Player")
			bt.active = false;
	}
}
