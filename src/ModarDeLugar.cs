/*
 * Teleports whatever enters this trigger to the target's position and gives it the target's local
 * rotation.
 */
using UnityEngine;

[System.Serializable]
public class ModarDeLugar : MonoBehaviour {

	public GameObject target;
	public void Start () {
	
	}
	public void OnTriggerEnter(Collider collision){	
		collision.transform.position = target.transform.position;
		collision.transform.localRotation = target.transform.localRotation;
	}
}
