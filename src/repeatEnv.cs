using UnityEngine;

public class repeatEnv : MonoBehaviour {

	public GameObject ground;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			// Each player entry places one more ground copy 980 units toward negative Z.
			Instantiate (ground, new Vector3 (ground.transform.position.x, ground.transform.position.y, ground.transform.position.z - 980), ground.transform.rotation);
		}	
	}
}
