/*
 * Drives five kinds of jump scare, chosen per instance by Tipo. The static tipo1 to tipo5 counters
 * record each kind's progress across scene loads. Start reads them and either freezes an armed
 * scare at its first pose or destroys a used one. OnTriggerEnter plays the scare when the Player
 * enters and advances the counter, and Invoke-delayed methods then remove the model, cut the
 * lights or move the player. ligarsusto reads tipo2, and porta sets it to 1 in corredor1.
 */
using UnityEngine;

[System.Serializable]
public class SustoGeral : MonoBehaviour {

	public int Tipo = 1;
	public Animation anima;
	public GameObject ModeloAnima;
	public GameObject Armature;
	public GameObject apagarluz;
	public GameObject lanterna;
	public GameObject som1;
	public GameObject som2;
	public GameObject player;
	public bool flookat;
	/// <summary>
	/// Shared by all instances and kept across loads. Tipo 1 is armed at 0; Tipos 2 to 5 are armed
	/// at 1. A played scare moves to 1 or 2, and Tipo 5 later moves to 3.
	/// </summary>
	public static int tipo1 = 0;
	public static int tipo2 = 0;
	public static int tipo3 = 1;
	public static int tipo4 = 1;
	public static int tipo5 = 1;
	/// <summary>
	/// Set to 1 when the Tipo 3 scare starts. From then on, Update moves this object forward 8
	/// units a second.
	/// </summary>
	public int ligar3;
	
	public void Start () {
		
		anima = (Animation)ModeloAnima.GetComponent("Animation");

		if (Tipo == 1 ){
			if(tipo1 ==0){
				anima.Play("escondido");
				// Speed 0 holds the clip at its start, so the model waits in its first pose until
				// the trigger speeds it up.
				anima["escondido"].speed =0;
			}
			else
				Destroy(gameObject);
		}
		else if (Tipo == 2 ){
			// The lantern stays off until RemoverSusto turns it back on.
			lanterna.active = false;
			if(tipo2 == 1){
				anima.Play("susto1");
				anima["susto1"].speed =0;
			}
		}
		else if (Tipo == 3 ){
			if(tipo3 == 1){
				anima.Play("correndo");
				anima["correndo"].speed =0;
				gameObject.active = false;
			}
			else
				Destroy(gameObject);
		}
		
		else if (Tipo == 4 ){
			if(tipo4 == 1){
				flookat = true;
				anima.Play("susto2");
				anima["susto2"].speed =0;
			}
			else
				Destroy(gameObject);
		}
		else if (Tipo == 5){
			if(tipo5 == 1){
				flookat = false;
				anima.Play("voando");
				// Unlike the other kinds, the Tipo 5 clip plays at normal speed before any
				// trigger.
				anima["voando"].speed =1;
			}
			else
				Destroy(gameObject);
		}
		
	}
	public void Update () {
		if(ligar3 == 1)
			transform.Translate(0,0,8 * Time.deltaTime);
		// A tipo5 of 2 moves the Tipo 5 scare forward while it plays.
		if(tipo5==2 && Tipo == 5)
			transform.Translate(0,0,8 * Time.deltaTime);
		// Aims at a point 2 units above the player's pivot; for example, a player at y 0 is looked
		// at y 2.
		if(flookat == true){
			Vector3 posiplayer = player.transform.position;
			posiplayer.y += 2;
			transform.LookAt(posiplayer);	
		}
	}
	public void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player"){
			if(Tipo == 1){
				if(tipo1 ==0){
					som1.audio.Play();
					tipo1 = 1;
					anima.Play("escondido");
					anima["escondido"].speed =0.5f;
					// The counter changed above, so a second entry during the 3.5 s does not
					// replay this scare.
					Invoke("RemoverSusto",3.5f);
				}
			}
			else if (Tipo == 2 ){
				if(tipo2 == 1){
					som1.audio.Play();
					// After entry, the lights go out at 2 s, the model is removed at 2.5 s, and
					// som2 plays at 20.5 s.
					Invoke ("AmbienteEstudio2",20.5f);
					anima.Play("susto1");
					anima["susto1"].speed =1.5f;
					Invoke("RemoverSusto",2.5f);
					Invoke("ApagarLuz",2);
					tipo2 = 2;
				}
			}
			else if (Tipo == 3 ){
				if(tipo3 == 1){
					gameObject.active = true;
					som1.audio.Play();
					anima.Play("correndo");
					anima["correndo"].speed =1.8f;
					Invoke("RemoverSusto",3.5f);
					tipo3 = 2;
					ligar3 = 1;
				}
				
			}
			
			else if (Tipo == 4 ){
				if(tipo4 == 1){
					som1.audio.Play();
					anima.Play("susto2");
					anima["susto2"].speed =1.2f;
					Invoke("RemoverSusto2",2);
					Invoke("ApagarLuz",2);
					// At 2 s the player is moved and the lights go out; at 7 s the lantern comes
					// back on.
					Invoke("AmbienteEscritorio1",7);
					tipo4 = 2;
				}
			}

			else if (Tipo == 5 ){
				if(tipo5 == 1){
					flookat = true;
					som1.audio.Play();
					anima.Play("voando");
					anima["voando"].speed =1.2f;
					Invoke("RemoverSusto5",2);
					// A value of 2 makes Update push this object forward until RemoverSusto5 sets
					// 3 after 2 s.
					tipo5 = 2;
				}
			}
		}
	}
	/// <summary>
	/// Shared ending for Tipos 1, 2 and 3: turns the lantern back on and destroys the Armature
	/// model.
	/// </summary>
	public void RemoverSusto(){
		lanterna.active = true;
		Destroy (Armature);

	}
	public void RemoverSusto2(){
		flookat = false;
		// Moves the player to a fixed local position, the same one RemoverSusto5 uses.
		player.transform.localPosition = new Vector3(-5.61f,2,-15.7f);
		Destroy (Armature);
		
	}
	public void RemoverSusto5(){
		tipo5 = 3;
		flookat = false;
		player.transform.localPosition = new Vector3(-5.61f,2,-15.7f);
		Destroy (Armature);
		
	}
	public void ApagarLuz(){
		// Used by Tipos 2 and 4. It blackens the ambient light and zeroes the apagarluz light.
		RenderSettings.ambientLight = Color.black;
		apagarluz.light.intensity = 0;
	}
	public void AmbienteEstudio2(){
		som2.audio.Play();
	}
	public void AmbienteEscritorio1(){
		lanterna.active = true; 
	}
}
