using UnityEngine;

public class moveCycle : MonoBehaviour {
		/// <summary>
		/// Negative default drives the object backward along its local Z axis.
		/// </summary>
		public float speed = -1f ;

		// Use this for initialization
		void Start () {
	
			}
	
			// Update is called once per frame
			void Update () {
				transform.Translate(0,0,speed *Time.deltaTime);	
			}
	}
