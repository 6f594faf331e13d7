using UnityEngine;

public class feedback : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Opens this game's store page when the object's collider is clicked.
	/// </summary>
	public void OnMouseDown(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.db.robot_bicycle_traffic_rider");
	}
}
