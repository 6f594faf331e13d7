using UnityEngine;
using UnityEngine.UI;

public class scoreScript : MonoBehaviour {

	public static float score;
	public Text scoreText;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Score grows by one per second survived; pickups and hazards shift it.
	score += Time.deltaTime;
	scoreText.text = string.Format("{0:0}", score);
		PlayerPrefs.SetFloat ("Score", score);
	}
}
