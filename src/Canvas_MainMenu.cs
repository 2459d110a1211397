/*
 * Main menu buttons. On start it asks the Ads object to show a banner, and Escape quits. Each
 * button except Play first sends a click to Audio_Controller, then loads the Shop scene, opens a
 * store search or sends Ranking to GPGS.
 */
using UnityEngine;
using UnityEngine.UI;

public class Canvas_MainMenu : MonoBehaviour {
	public GameObject next;
	// Use this for initialization
	void Start () {

		GameObject.Find("Ads").SendMessage("Banner_Show",SendMessageOptions.DontRequireReceiver);		
	
	}
	void Update (){

		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	
	public void Play() {
		// Play spawns the next prefab and plays no click sound.
		Instantiate(next);
	}

	public void Shop(){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Application.LoadLevel("Shop");
	}

	public void MoreGames() {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Application.OpenURL("market://search?q=Torvofen Games");
	}
	public void Ranking (){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("GPGS").SendMessage ("Ranking",SendMessageOptions.DontRequireReceiver);
	}
}
