/*
 * A Player entering this trigger adds 10 to the shared score, hides the coin and switches its
 * sound on.
 */
using UnityEngine;

public class scoreMultiplier : MonoBehaviour {

	public static float multiplier;
	public GameObject coinSound;
	public GameObject coin;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			scoreScript.score += 10f;
			coinSound.SetActive (true);
			coin.SetActive(false);
			// Coin reappears after 2 seconds, sound stops after 3.
			Invoke ("coinSoundOff", 3f);
			Invoke ("coinOn",2f);

		}	
	}
	void coinSoundOff(){
		coinSound.SetActive(false);
	}
	void coinOn(){
		coin.SetActive (true);
	}
}
