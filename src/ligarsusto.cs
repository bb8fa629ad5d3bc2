/*
 * Arms scares from trigger areas. Tipo 1 marks the first slash scare as seen and activates
 * area_ligar; after that, each Tipo 1 Start has a one-in-two chance of beginning dark with the
 * lantern on. Tipo 2 keeps susto2prefab hidden until the Player enters after SustoGeral.tipo2 has
 * been set.
 */
using UnityEngine;

[System.Serializable]
public class ligarsusto : MonoBehaviour {

	public int Tipo = 1;
	public GameObject area_ligar;
	public GameObject lanterna;
	public static int PrimeiroSustoSlesh= 0;
	public GameObject apagarluz;
	public GameObject susto2prefab;
	public SustoGeral susto;

	
	public void Start () {

		if (Tipo == 1 ){

			// Random.Range with ints excludes the upper bound, so it returns 0 or 1.
			if(Random.Range(0,2)==1 && PrimeiroSustoSlesh==1){
				RenderSettings.ambientLight = Color.black;
				apagarluz.light.intensity = 0;
				lanterna.active = true;
			}
		}
		else if(Tipo == 2 ){
			susto2prefab.active = false;
		}
	}
	public void Update () {
	
	}
	public void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player"){
			if(Tipo == 1){
				ligarsusto.PrimeiroSustoSlesh = 1;
				area_ligar.active = true;
			}
			else if (Tipo == 2){
				if(SustoGeral.tipo2>0){
					
					print ("teste");
					susto2prefab.active = true;

				}
			}
		}
	}
}
