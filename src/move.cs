using UnityEngine;

public class move : MonoBehaviour {


	public float speed = 5f ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Moves along local Z at speed units per second, frame-rate independent.
	transform.Translate(0,0,speed *Time.deltaTime);	
	}
}
