using UnityEngine;
using Heyzap;
public class bannerhide : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Hides any Heyzap banner once this object's scene starts.
		HZBannerAd.Hide ();

	}
	
}
