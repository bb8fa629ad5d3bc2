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
	/// <summary>
	/// Called through Invoke 2.5 seconds after the player triggers it, and destroys the whole
	/// group.
	/// </summary>
	public void Desaparece(){
		Destroy(Grupo_slash);
	}
	public void Update () {
		// The move is per frame, not scaled by time, so speed depends on frame rate.
		if(mover) 
			plano.transform.Translate(0,0.5f,0);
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
