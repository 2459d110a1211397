/*
 * Ends the race when the player enters this trigger. It stops play, sets the finished flag that
 * makes racers coast to a stop, plays a sound, and a second later shows a score table.
 */
using UnityEngine;
using System.Collections;

public class CheckPoint_Final : MonoBehaviour {

	public GameObject scoretable_next;
	public GameObject scoretable_restart;

	public static bool finished;


	// Use this for initialization
	void Start () {
		
		finished=false;
		
	}
	
	

	 IEnumerator  OnTriggerEnter ( Collider other   ){
	
		

		if((other.transform.tag=="player") && Controller.can_play==true){
			
			Controller.can_play = false;
			
			finished=true;
			
			GetComponent<AudioSource>().Play ();
			
			yield return new WaitForSeconds (1);
			
			
				// A position of 1 or lower picks the next table; anything higher picks the restart
				// table.
				if(Position_Controller.position<=1)
				{
				Instantiate(scoretable_next);
				}
				else
				{
				Instantiate(scoretable_restart);
				}
			
		}
	
	}
	
	
}
