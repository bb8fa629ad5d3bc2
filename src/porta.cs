/*
 * Runs a door or portal. While the Player is inside its trigger, the shared open button is shown.
 * When hud_geral.OpenClicado is raised, the door either swings or slides (ComoAbrir 1 or 2), or,
 * if PortalCena is set, the destination is stored in hud_geral and that scene loads. Hidden
 * portals load on entry without the button. UI objects are hidden at local y 1000 and shown at y
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class porta : MonoBehaviour {
	public string PortalCena = string.Empty;
	public string PortalSpawn = string.Empty;
	public bool PortalEscondido = false;
	public bool PortalEscada = false;
	/// <summary>
	/// Set on every physics step that the Player stays inside and cleared on exit; Update acts only
	/// while it is true.
	/// </summary>
	public bool PertoDaPorta = false;
	public bool PortaAberta = false;
	public int velocidade = 60;
	public int ComoAbrir = 1;
	public float PosicaoLocal;
	public AudioSource SomAbrirPorta;
	public AudioSource SomFecharPorta;
	public GameObject open;
	public GameObject loadingcena;
	public hud_geral hud;
	public bool loadcena = false;
	public Sprite SpriteEscada;
	public Sprite SpritePorta;
	public SustoGeral susto;
	public bool amazon;

	public void Start () {
		// Amazon doors lead from Estudio1 to Estudio3 and back.
		if(amazon && Application.loadedLevelName == "Estudio1"){
			PortalCena = "Estudio3";
			PortalSpawn = "spawn3";
		}
		if(amazon && Application.loadedLevelName == "Estudio3"){
			PortalCena = "Estudio1";
			PortalSpawn = "spawn1";
		}
		// Both UI objects are found by name and start parked out of view at y 1000.
		loadingcena = GameObject.Find("loadingcena");
		Vector3 q = loadingcena.transform.localPosition;
		q.y = 1000;
		loadingcena.transform.localPosition = q;

		open = GameObject.Find("open");
		Vector3 d = open.transform.localPosition;
		d.y = 1000;
		open.transform.localPosition = d;
		// The closed x for sliding doors, which open 2.16 units toward negative x.
		PosicaoLocal = gameObject.transform.localPosition.x;
		if(Application.loadedLevelName == "corredor1")
			SustoGeral.tipo2 = 1;
		
	}
	public void Update(){
		if(ComoAbrir == 1){
		if(PortaAberta == true){
			// Euler angles wrap to 0..360, so a slightly negative angle reads as about 359 and the
			// >= 350 test still opens it. At 60 degrees per second and 0.02 s per frame, z grows
			// 1.2 a frame until it reaches 90.
			if(gameObject.transform.localEulerAngles.z < 90 || gameObject.transform.localEulerAngles.z >= 350){
				// velocidade is in degrees per second.
				float r = gameObject.transform.localEulerAngles.z + Time.deltaTime*velocidade;
				Vector3 q = gameObject.transform.localEulerAngles;
				q.z = r;
			gameObject.transform.localEulerAngles = q;
			}
		}
		else {
			// Closing stops at 0, because a step below 0 wraps to about 359 and fails the < 100
			// test.
			if(gameObject.transform.localEulerAngles.z > 0)
				if(gameObject.transform.localEulerAngles.z < 100){
				float t = gameObject.transform.localEulerAngles.z - Time.deltaTime*velocidade;
				Vector3 s = gameObject.transform.localEulerAngles;
				s.z = t;
				gameObject.transform.localEulerAngles = s;
			}
		}
	}
		else if(ComoAbrir == 2){
			if(PortaAberta == true){
				// Sliding speed is scaled by 0.1, so velocidade 60 moves the door 6 units a
				// second, up to 2.16 past its closed x.
				if(gameObject.transform.localPosition.x > PosicaoLocal - 2.16f) 
					gameObject.transform.Translate(Time.deltaTime*velocidade*-0.1f,0,0);
			}
			else {
				if(gameObject.transform.localPosition.x < PosicaoLocal)
					gameObject.transform.Translate(Time.deltaTime*velocidade*0.1f,0,0);
			}
		}
			
		
		// OpenClicado is cleared before acting, so one click toggles one nearby door once.
		if(PertoDaPorta == true)
			if(PortalCena == string.Empty){
				if(PortaAberta == true){
					if(hud_geral.OpenClicado){
						hud_geral.OpenClicado = false;
						FecharPorta();
					}
				}
				else{
					if(hud_geral.OpenClicado){
						hud_geral.OpenClicado = false;
						AbrirPorta();
					}
				}
			}
			else {
				// The destination goes into hud_geral's statics, since this object is gone after
				// the load and hud_geral.Start reads them in the new scene.
				if(hud_geral.OpenClicado){
					hud_geral.OpenClicado = false;
					loadcena = true;
					Vector3 e = loadingcena.transform.localPosition;
					e.y = 0;
					loadingcena.transform.localPosition = e;
					hud_geral.PortalCena = PortalCena;
					hud_geral.PortalSpawn = PortalSpawn;
					Application.LoadLevel(PortalCena);
				}
			}
		// Escape leaves for cenabateria and also stores this door's destination.
		if(Input.GetKeyDown(KeyCode.Escape)){
			loadcena = true;
			Vector3 o = loadingcena.transform.localPosition;
			o.y = 0;
			loadingcena.transform.localPosition = o;
			hud_geral.PortalCena = PortalCena;
			hud_geral.PortalSpawn = PortalSpawn;
			Application.LoadLevel("cenabateria");
		}
	}
	public void OnTriggerEnter(Collider collision){
		if(collision.tag == "Player"){
			if(!PortalEscondido){
				// Stair portals swap the button sprite; OnTriggerExit puts SpritePorta back.
				if(PortalEscada)
					((Image)open.GetComponent(typeof(Image))).sprite = SpriteEscada;
				Vector3 e = open.transform.localPosition;
				e.y = 0;
				open.transform.localPosition = e;
			}
				else{
				loadcena = true;
				Vector3 q = loadingcena.transform.localPosition;
				q.y = 0;
				loadingcena.transform.localPosition = q;
				hud_geral.PortalCena = PortalCena;
				hud_geral.PortalSpawn = PortalSpawn;
				Application.LoadLevel(PortalCena);
			}
		}
	}
	public void OnTriggerStay(Collider collision){
		if(collision.tag == "Player")
			PertoDaPorta = true;
	}
	public void OnTriggerExit(Collider collision){
		if(collision.tag == "Player"){
			if(PortalEscada)
				((Image)open.GetComponent(typeof(Image))).sprite = SpritePorta;
			Vector3 q = open.transform.localPosition;
			q.y = 1000;
			open.transform.localPosition = q;
			PertoDaPorta = false;
		}
	}
	public void OnGUI(){
	}
	/// <summary>
	/// Only sets the flag and plays the sound; Update then animates the door toward open.
	/// </summary>
	public void AbrirPorta(){
		PortaAberta = true;
		SomAbrirPorta.Play();
	}
	public void FecharPorta(){
		PortaAberta = false;
		SomFecharPorta.Play();
	}
}
