using UnityEngine;

public class Biker : MonoBehaviour {

// Use this for initialization
	void  Start (){

		// The rider model is hidden in scene index 5.
		if(Application.loadedLevel==5)
		{
		gameObject.SetActive (false);
		}
	
	}
	
}
