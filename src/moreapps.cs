using UnityEngine;

public class moreapps : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Opens the developer's store listing when this object's collider is clicked.
	/// </summary>
	public void OnMouseDown(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ALREVIK");
	}
}
