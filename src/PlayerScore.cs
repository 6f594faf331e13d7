using UnityEngine;
using UnityEngine.UI;

public class PlayerScore : MonoBehaviour {

	private float time;

	public Text score;
	public static float playerScore = 0;
	
	// Use this for initialization
	void Start () {
		playerScore = 0;
	}
	
	// Update is called once per frame
	void Update () {

		playerScore += Time.deltaTime;
		// Shows whole units; e.g. 12.6 seconds displays as 13.
		score.text = string.Format("{0:0}", playerScore);
		PlayerPrefs.SetFloat ("Score", playerScore);
	}
}
