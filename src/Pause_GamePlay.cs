/*
 * Pauses play from a button or the Escape key.
 */
using UnityEngine;

public class Pause_GamePlay : MonoBehaviour {

	public GameObject pause;

	public void Pause(){
		// The guard ignores calls while already paused or while play is not allowed. timeScale 0
		// freezes scaled time.
		if (Controller.paused == false && Controller.can_play == true) {
			Time.timeScale = 0;
			Controller.paused = true;
			Controller.can_play = false;
			Instantiate(pause);
		}
	}
	void Update () {
		
		
		if (Input.GetKeyDown (KeyCode.Escape)) 
			Pause();
		
	}
}
