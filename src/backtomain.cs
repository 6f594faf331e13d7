/*
 * Drives an exit confirmation panel, showing Heyzap ads on load and on either answer.
 */
using UnityEngine;
using Heyzap;
public class backtomain : MonoBehaviour {

	public GameObject exitGUI;
	public GameObject pausemenu;



	void Start () {

		HZIncentivizedAd.Show();
		
	}

	public void no(){

		HZInterstitialAd.Show();
		exitGUI.SetActive (false);

	}

	public void yes(){
	
		HZInterstitialAd.Show();
		Application.LoadLevel ("mainMenu");
	}

	/// <summary>
	/// Opens the panel that no hides again.
	/// </summary>
	public void back(){
		exitGUI.SetActive (true);
	}

}
