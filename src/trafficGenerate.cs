using UnityEngine;

public class trafficGenerate : MonoBehaviour {
	public GameObject traffic;
	public Transform spawnPoint;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			// Each player entry spawns one more traffic object at the spawn point.
			Instantiate (traffic,spawnPoint.position,spawnPoint.rotation);
		}	
	}

}
