using UnityEngine;

public class scoreMulTraffic : MonoBehaviour {

	public GameObject plusTenImage;
	public static float multiplier;
	public GameObject coin2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			coin2.SetActive (true);
			scoreScript.score += 10f;	
			plusTenImage.SetActive (true);
			// Only coin2 is hidden after 1.5 seconds; the plus-ten image stays shown.
			Invoke ("bonusSound",1.5f);
		}	
	}
	void bonusSound(){
		coin2.SetActive (false);
	}
}
