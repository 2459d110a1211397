/*
 * Waits 0.2 s, then loads a scene chosen by its flags. start goes straight to the level matching
 * Controller.level. restart and mainmenu first wait another 0.2 s, ask Ads to show an ad, then
 * wait 2 s more.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	
	public bool start;
	public bool restart;
	public bool mainmenu;
	
	IEnumerator Start() {
		
		yield return new WaitForSeconds(0.2f);

		// Only levels 1 to 4 map to a scene; any other value loads nothing.
		if (start == true) {
			if(Controller.level==1)
				Application.LoadLevel("Level_01");
			if(Controller.level==2)
				Application.LoadLevel("Level_02");
			if(Controller.level==3)
				Application.LoadLevel("Level_03");
			if(Controller.level==4)
				Application.LoadLevel("Level_04");
		}

		if (restart == true) {
			yield return new WaitForSeconds(0.2f);
			GameObject.Find ("Ads").SendMessage ("Show", SendMessageOptions.DontRequireReceiver);
			// WaitForSeconds runs on scaled time, so this wait stalls while Time.timeScale is 0.
			yield return new WaitForSeconds(2);
			
			if(Controller.level==1)
				Application.LoadLevel("Level_01");
			if(Controller.level==2)
				Application.LoadLevel("Level_02");
			if(Controller.level==3)
				Application.LoadLevel("Level_03");
			if(Controller.level==4)
				Application.LoadLevel("Level_04");
		}
		
		if (mainmenu == true) {
			yield return new WaitForSeconds(0.2f);
			GameObject.Find ("Ads").SendMessage ("Show", SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("MainMenu");
		}
	}
}
