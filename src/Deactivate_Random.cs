/*
 * Destroys its object at start with a chance of four in nine.
 */
using System;
using UnityEngine;


public class Deactivate_Random : MonoBehaviour {

	void  Start (){

		if(UnityEngine.Random.Range (1, 10)<5)
		{
		
		Destroy(this.gameObject);
		
		}
	
	}
	
	
	void  Update (){
	
	
		
	}
	
	
}
