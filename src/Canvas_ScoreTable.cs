/*
 * Buttons on the end-of-round score table, each playing a click through Audio_Controller first.
 * MainMenu shows the banner, clears Controller.paused and loads the MainMenu scene. Ranking and
 * Leaderboard send the same ShowLeaderBoard message to GPGS, and Share only logs. Next and Restart
 * behave identically, handing off to the loading prefab.
 */
using UnityEngine;
using UnityEngine.UI;

public class Canvas_ScoreTable : MonoBehaviour {

	public GameObject main_menu;
	public GameObject loading;

	public void Start (){

	}

	public void MainMenu() {
		
		GameObject.Find("Ads").SendMessage("Banner_Show",SendMessageOptions.DontRequireReceiver);		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Controller.paused = false;
		Application.LoadLevel("MainMenu");
		Destroy(this.gameObject);
	}

	public void Share () {

		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		print ("share");
	}

	public void Ranking() {
		GameObject.Find ("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("GPGS").SendMessage ("ShowLeaderBoard",SendMessageOptions.DontRequireReceiver) ;
	}
	
	public void Leaderboard() {
		GameObject.Find ("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("GPGS").SendMessage ("ShowLeaderBoard",SendMessageOptions.DontRequireReceiver);
	}

	public void Next() {
		GameObject.Find ("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		// The next scene depends on the start, restart or mainmenu flags set on the assigned
		// loading prefab, not on which button was pressed.
		Instantiate(loading);
		Destroy(this.gameObject);
	}
	
	public void Restart() {
		
		GameObject.Find ("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Instantiate(loading);
		Destroy(this.gameObject);
	}
	
}
