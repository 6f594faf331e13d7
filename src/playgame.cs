using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;
public class playgame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Clears the shared run score before a new run.
		scoreScript.score = 0f;
		// Undoes the freeze a crash leaves behind.
		Time.timeScale = 1;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown(){
		
		
		Application.LoadLevel ("loading");
	
	}
	public void OnMouseDown2(){
		Application.LoadLevel ("mainMenu");
	}
}
