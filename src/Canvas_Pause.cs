/*
 * Pause menu buttons. Both restore Time.timeScale to 1, clear Controller.paused and destroy this
 * canvas. Only Play sets can_play back to true; MainMenu loads the MainMenu scene instead.
 */
using UnityEngine;

public class Canvas_Pause : MonoBehaviour {

	public void Play(){

		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Time.timeScale = 1f;
		Controller.can_play = true;
		Controller.paused = false;
		Destroy(this.gameObject);

	}

	public void MainMenu(){
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Time.timeScale = 1f;
		Controller.paused = false;
		Application.LoadLevel("MainMenu");
		Destroy(this.gameObject);
		
	}
}
