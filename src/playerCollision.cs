/*
 * Ends the run when a Player-tagged object collides: cycle and joystick switch off, hit audio and
 * camera switch on.
 */
using UnityEngine;

public class playerCollision : MonoBehaviour {

	public GameObject cycle;
	public GameObject losePanel;
	public GameObject camera;
	public GameObject joystick;
	public GameObject audioHit;

	// Use this for initialization
	void Start () {
		cycle.SetActive (true);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Player") {
			cycle.SetActive (false);
			audioHit.SetActive (true);

			camera.SetActive (true);
			joystick.SetActive (false);

			// The 1.5 second delay runs before timeScale is zeroed, so Invoke still fires.
			Invoke ("youlose", 1.5f);
		}
	}
void youlose(){
		losePanel.SetActive (true);
		Time.timeScale = 0;
	}

}
