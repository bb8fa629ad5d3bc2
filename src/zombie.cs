/*
 * Moves a zombie that wanders and chases the Player-tagged object. While not chasing, it walks
 * forward at half speed and NovoMovimento picks a random heading every 5 s. Within chaseThreshold
 * it turns toward the player and walks at full speed, until it is farther than giveUpThreshold.
 * When the larger of its x and z gaps to the player drops below dmorte, it shows loadingcena and
 * loads Estudio1.
 */
using UnityEngine;

[System.Serializable]
public class zombie : MonoBehaviour {
	public Transform target;
	public int moveSpeed = 1;
	public int rotationSpeed = 3;
	public float attackThreshold = 1.5f;
	public int chaseThreshold = 10;
	public int giveUpThreshold = 20;
	public int attackRepeatTime = 1;
	public Animation anime;
	public GameObject ObjAnima;
	public static int morte = 0;
	public GUISkin skin1;
	public float x;
	public float y;
	public float z;
	public float distancia2;
	public GameObject loadingcena;
	private bool chasing;
	public float dmorte;
	/// <summary>
	/// Set in Awake, so it is ready before Start and Update use it.
	/// </summary>
	public Transform myTransform;

	public void Awake () {
		myTransform = transform;
	}

	public void Start () {
		// Runs at once and then every 5 s; NovoMovimento does nothing while chasing.
		InvokeRepeating ("NovoMovimento",0,5);
		loadingcena = GameObject.Find("loadingcena");
		morte =0;
		anime = (Animation)ObjAnima.GetComponent(typeof(Animation));
		
		anime["Default Take"].speed = 0.5f;
		target = GameObject.FindWithTag("Player").transform;
		
	}
	
	public void Update () {
		
		// distancia2 is the larger of the absolute x and z gaps, ignoring height; for example,
		// gaps of 3 and -5 give 5.
		x = target.transform.position.x - gameObject.transform.position.x;
		z = target.transform.position.z - gameObject.transform.position.z;
		if(x < 0)
			x *=-1;
		if(z < 0)
			z *=-1;
		if(x > z)
			distancia2 = x;
		else 
			distancia2 = z;
		
		
		
		// A gap under 2 sets the static morte to 1; Start resets it to 0.
		if(distancia2 < 2)
			morte = 1;
		// Chasing uses true 3D distance, unlike the x/z gap used for morte and dmorte.
		float distance = (target.position - myTransform.position).magnitude;
		
		if (!chasing)
			myTransform.position +=  myTransform.forward * (moveSpeed * 0.5f) * Time.deltaTime;
		
		
		if(chasing){
			anime["Default Take"].speed = 1.3f;
			// Each frame, Slerp turns by a fraction of the remaining angle; with rotationSpeed 3
			// and 0.02 s frames, that is 6%.
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed*Time.deltaTime);
			myTransform.position += myTransform.forward * moveSpeed *Time.deltaTime;
			if(distance > giveUpThreshold)
				chasing = false;
			if (distance < attackThreshold && Time.time > attackRepeatTime ){
				
			}
			if (distance < attackThreshold){
			}
		}
		else if(distance< chaseThreshold)
			chasing = true;
		
		// For example, with dmorte 1.5, a gap of 1.2 shows the loading screen and loads Estudio1.
		if(distancia2 < dmorte){
			Vector3 b = loadingcena.transform.localPosition;
			b.y = 0;
			loadingcena.transform.localPosition = b;
			Application.LoadLevel("Estudio1");
		}
		
	}
	
	public void NovoMovimento(){
		if(!chasing){
			Vector3 r = myTransform.transform.eulerAngles;
			r.y = Random.Range(0f,360f);
			myTransform.transform.eulerAngles = r;
		}
	}
	
	public void OnGUI() {
		if(morte == 1){
		}
	}
	
	public void OnTriggerEnter(Collider other) {
	}
}
