/*
 * Plays a slash scare when the Player enters. It starts the "susto slash" animator state and the
 * effect sound, makes Update raise plano 25 units a second, and destroys Grupo_slash after 2.5 s.
 */
using UnityEngine;

[System.Serializable]
public class sustoslash : MonoBehaviour {
	public Animator anima;
	public GameObject Grupo_slash;
	public GameObject playefeito;
	public GameObject plano;
	bool mover;
	public void Start () {
		anima = GetComponent<Animator>();
	}
	public void Desaparece(){
		Destroy(Grupo_slash);
	}
	public void Update () {
		// 25 units a second, 0.5 a frame at 50 frames a second.
		if(mover) 
			plano.transform.Translate(0,25 * Time.deltaTime,0);
	}
	public void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player"){
			mover = true;
			Invoke("Desaparece",2.5f);
			anima.Play("susto slash");
			playefeito.audio.Play();
		}
	}
}
