using UnityEngine;

public class spawnMover : MonoBehaviour {


	public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Moves along local X, unlike the Z-axis movers, at speed per second.
		transform.Translate(speed * Time.deltaTime, 0.0f, 0.0f);		
	}
}
