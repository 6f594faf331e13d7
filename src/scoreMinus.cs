using UnityEngine;

public class scoreMinus : MonoBehaviour {

	public static float multiplier;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			// Hazard penalty; nothing clamps it, so the score can go negative.
			scoreScript.score -= 20f;	
		}	
	}
}
