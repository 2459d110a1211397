/*
 * Destroys its object time seconds after it starts.
 */
using UnityEngine;
using System.Collections;


public class Destroy_After_Time : MonoBehaviour {

	public float time;
	
	IEnumerator  Start (){
		
		yield return new WaitForSeconds (time);
		
		Destroy(this.gameObject);
	
	}
	
}
