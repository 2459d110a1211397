/*
 * Spawns rival racers ahead of the player. Start waits one second, then reads the racer count from
 * Position_Controller.position, finds the Player object, and starts the spawn loop. The spawner
 * follows 160 units ahead of the player along z. Every five seconds the loop moves the spawner to
 * a random lane and may instantiate a random challenger prefab at the spawner's x and z. The
 * static counters are reset in Awake and then raised and lowered by Challengers instances.
 */
using UnityEngine;
using System.Collections;

public class Challenger_Creator : MonoBehaviour {

	
	public GameObject player;
	public static int challengers_on_level;
	public static int challengers_created;
	public GameObject[] challenger;
	public int challenger_qty;
	
	public static int max_number_of_racers;
	
	
	void Awake () {
		
		challengers_on_level=0;
		challengers_created=0;
		Challengers.turbo = false;
		
	}
	
	
	IEnumerator Start () {
	
		yield return new WaitForSeconds(1);
		
		// This is read once, after the wait; with a value of 5, at most 4 challengers are ever
		// created.
		max_number_of_racers = Position_Controller.position;
		
		player = GameObject.Find("Player");
		
		StartCoroutine (Create ());
		
	}
	
	
	
	void  Update (){
	
		float z = player.transform.position.z+160;
		transform.position = new Vector3(transform.position.x, transform.position.y, z);

	}
	
	
	
	public IEnumerator  Create (){
		
		while (true)
		{
			
		int lane;
		// The integer overload excludes the upper bound, so lane is 1 to 5 and one of the branches
		// below always runs.
		lane = UnityEngine.Random.Range (1, 6);
		
		if(lane==1)
		{
		transform.position = new Vector3(-9.94f, transform.position.y, transform.position.z);
		}
		
		if(lane==2)
		{
		transform.position = new Vector3(-4.83f, transform.position.y, transform.position.z);
		}
		
		if(lane==3)
		{
		transform.position = new Vector3(0, transform.position.y, transform.position.z);
		}
		
		if(lane==4)
		{
		transform.position = new Vector3(5.03f, transform.position.y, transform.position.z);
		}
		
		if(lane==5)
		{
		transform.position = new Vector3(9.78f, transform.position.y, transform.position.z);
		}
		
		
		
		// A spawn needs three things: play must be active, fewer than 4 challengers may still be
		// ahead of the player, and the total created must stay below max_number_of_racers - 1.
		if(Controller.can_play==true && challengers_on_level<4 && challengers_created<(max_number_of_racers-1))
		{
		
		
		GameObject challenger_obj;
		challenger_obj = Instantiate(challenger[UnityEngine.Random.Range(0, challenger_qty)]);
		
		challenger_obj.transform.position = new Vector3(transform.position.x, challenger_obj.transform.position.y, challenger_obj.transform.position.z);
		
		challenger_obj.transform.position = new Vector3(challenger_obj.transform.position.x, challenger_obj.transform.position.y, transform.position.z);
		
		
		}
		
		
		
		
		
		yield return new WaitForSeconds(5);
		}
		
		
	}
	
	
}
