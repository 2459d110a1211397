/*
 * Runs this object's particle system only while play is active, checking the shared flag every
 * 0.02 seconds.
 */
using UnityEngine;
using System.Collections;

public class Dust : MonoBehaviour {
	
	void  Start (){
		
		StartCoroutine (Check_Dust ());
		
	}
	
	
	public IEnumerator  Check_Dust (){
		
		
		while (true)
		{
			
			if(Controller.can_play==true)
			{
			GetComponent<ParticleSystem>().Play ();
			}
			else
			{
			GetComponent<ParticleSystem>().Stop ();
			}
			
		
		yield return new WaitForSeconds(0.02f);
		
		}
	}
	
}
