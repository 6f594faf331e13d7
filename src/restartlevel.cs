using UnityEngine;
using Heyzap;
public class restartlevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		HZIncentivizedAd.Fetch ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown(){
		// Shows a rewarded ad only if one has finished loading.
		if (HZIncentivizedAd.IsAvailable ()) 
		{
			HZIncentivizedAd.Show ();

		}
		scoreScript.score = 0f;
		AudioListener.pause = false;
		Application.LoadLevel(Application.loadedLevelName);
		// Time scale survives a scene load, so it is reset here too.
		Time.timeScale = 1;
	}
}
