/*
 * Clears the play and finish flags, then a second later spawns the countdown, except in scene
 * index 1.
 */
using UnityEngine;
using System.Collections;

public class GamePlay_Controller : MonoBehaviour {

	public GameObject countdown;
	
	IEnumerator  Start (){
		
		Controller.can_play = false;
		CheckPoint_Final.finished = false;
		
		yield return new WaitForSeconds(1);

		if(Application.loadedLevel!=1)
		{
		Instantiate(countdown);
		}
		
	}
	
}
