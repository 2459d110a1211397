/*
 * Plays the animation on the first child while play is active and stops it otherwise, checking
 * every 0.02 seconds; the object needs at least one child.
 */
using UnityEngine;
using System.Collections;

public class playerLeg : MonoBehaviour {

	void  Start (){
		
		StartCoroutine (Check_Animation ());
		
	}
	
	
	public IEnumerator  Check_Animation (){
		

		while (true)
		{
			
		if(Controller.can_play==true)
		{
		transform.GetChild(0).GetComponent<Animation>().Play ();
		}
		else
		{
		transform.GetChild(0).GetComponent<Animation>().Stop ();
		}
		
		yield return new WaitForSeconds(0.02f);
		
		}
	}
	
}
