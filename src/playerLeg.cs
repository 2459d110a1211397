using UnityEngine;
using System.Collections;

/// <summary>
/// The rider's leg animation runs only during play, checked every 0.02 s.
/// </summary>
public class playerLeg : MonoBehaviour {

	void  Start (){
		
		StartCoroutine (Check_Animation ());
		
	}
	
	
	public IEnumerator  Check_Animation (){
		
		bool fx=true;

		while (true)
		{
			
		if(Controller.can_play==fx)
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
