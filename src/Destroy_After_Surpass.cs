/*
 * Destroys its object once it falls more than distance units behind the Player object along z.
 */
using UnityEngine;


public class Destroy_After_Surpass : MonoBehaviour {

	public float distance;
	
	public GameObject player;
	
	void  Update (){
		
		
		if(player==null)
		{
		player = GameObject.Find("Player");
		}
		
		
		if(transform.position.z<(player.transform.position.z-distance))
		{
		Destroy(this.gameObject);
		}
	
	}
	
}
