/*
 * Keeps this object level with the Player object along z every frame, looking the player up by
 * name if it is unset.
 */
using UnityEngine;

public class SideBlock : MonoBehaviour {

	public GameObject player;
	
	void  Start (){}
	
	

	void  Update (){
		
		if(player==null)
		{
		player = GameObject.Find("Player");
		}
		transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z);
	
	}
	
}
