/*
 * Replaces the current player with the prefab matching player_object.
 */
using UnityEngine;

public partial class Shop : MonoBehaviour {

	public GameObject player_01, player_02, player_03, player_04, player_05, player_06; 
	
	public void Player_Object_Update (){
		
		// Destroy takes effect at the end of the frame. A player_object of 0 is treated as 1, and
		// values outside 1 to 6 leave no new player.
		Destroy (GameObject.Find ("Player"));
		if(player_object==0)
			player_object = 1;
		if(player_object==1){
			
			
			Instantiate(player_01);
			
		}
		
		
		if(player_object==2){
			
			
			Instantiate(player_02);
			
		}
		
		
		if(player_object==3){
			
			
			Instantiate(player_03);
			
		}
		
		if(player_object==4){
			
			
			Instantiate(player_04);
			
		}
		
		
		if(player_object==5){
			
			
			Instantiate(player_05);
			
		}
		
		if(player_object==6){
			
			
			Instantiate(player_06);	
		}
	}
}
