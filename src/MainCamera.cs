/*
 * Eases the main camera's field of view toward 62 during player turbo and back toward 50
 * otherwise, but not after a crash.
 */
using UnityEngine;


public class MainCamera : MonoBehaviour {

	void  Update (){
		
		
		
		if (!Player.crashed){
		
			if (Player.turbo==true && Camera.main.fieldOfView<62){
			
			Camera.main.fieldOfView += 10*Time.deltaTime;
			
			}
			
			
			if (Player.turbo==false && Camera.main.fieldOfView>50){
			
			Camera.main.fieldOfView -= 10*Time.deltaTime;
			
			}
		
		}
	
	}
}
