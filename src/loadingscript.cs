using UnityEngine;
using UnityEngine.SceneManagement;

public class loadingscript : MonoBehaviour {

	string leveltobeloaded;

	void Start () {

		// Loads the game scene as soon as this loading scene starts.
		Application.LoadLevel ("BPK_bicycle_mobile");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
