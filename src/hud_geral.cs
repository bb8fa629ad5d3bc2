/*
 * Carries portal state between scenes in statics. porta fills PortalCena and PortalSpawn before a
 * load, and Start in the new scene moves FPSController onto the object named PortalSpawn.
 * AbrirPortal raises OpenClicado for a nearby porta to consume, and clears it after 2 s.
 */
using UnityEngine;

[System.Serializable]
public class hud_geral : MonoBehaviour {
	public bool amazon;
	public static string PortalCena = string.Empty;
	public static string PortalSpawn = string.Empty;
	public static bool OpenClicado = false;

	public void Start(){
		OpenClicado = false;
		// Copies the inspector flag into Global.amazon, but only in Estudio1.
		if(Application.loadedLevelName == "Estudio1")
			Global.amazon = amazon;
		GameObject player = GameObject.Find("FPSController");
		GameObject portal = GameObject.Find(PortalSpawn);
		// An empty PortalSpawn, as on a fresh launch, leaves the player where the scene placed it.
		if(PortalSpawn != string.Empty){
		player.transform.position = portal.transform.position;
		player.transform.rotation = portal.transform.rotation;
		}

	}
	public void Update(){

	}
	public void AbrirPortal(){
		OpenClicado = true;
		Invoke("NaoClicado",2);
	}
	public void NaoClicado(){
		OpenClicado = false;
	}
}
