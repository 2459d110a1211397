/*
 * Holds global game state in statics and acts as a persistent boot object. It sets the resolution,
 * loads the saved level and money, and after two seconds asks the Ads object for a banner, then
 * loads MainMenu.
 */
using UnityEngine;
using System.Collections;

public class Controller : MonoBehaviour {

	
	public static int level=1;
	public static float money=8000000;
	public static bool can_play;
	public static bool paused;
	
	
	
	
	IEnumerator Start () {
		
		Screen.SetResolution (854, 480, true);
		
		DontDestroyOnLoad (transform.gameObject);
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		GetInt ();
		yield return new WaitForSeconds(2);
		
		GameObject.Find("Ads").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);

		Application.LoadLevel("MainMenu");
		
	}
	
	
	
	
	 public void GetInt () 
	{
					
		level = PlayerPrefs.GetInt("level");
		if(level==0)
		{
			level = 1;
		}
		
		// PlayerPrefs returns 0 when no value is saved, so the initial 8000000 is replaced by 0.
		money = PlayerPrefs.GetFloat("money");
		
	}
	
}
