/*
 * Moves a progress marker across the bar in step with the player's forward speed. Near the end of
 * the bar it spawns one checkpoint ahead of the player. Start sets the level length, then after
 * 0.2 s finds the Player and runs a polling loop every 0.1 s.
 */
using UnityEngine;
using System.Collections;

public class Progress_Bar_Player : MonoBehaviour {
	
	// Use this for initialization
	public GameObject player;
	public float variation;
	public bool created;
	public GameObject checkpoint;
	public float speed;
	public float level_length;
	
	IEnumerator Start () {
		created = false;
		// Level 0 counts as level 1. Longer levels make the marker move more slowly.
		if (Controller.level==0)
			Controller.level=1;
		if (Controller.level == 1)
			level_length = 200;
		if (Controller.level == 2)
			level_length = 400;
		if (Controller.level == 3)
			level_length = 800;
		if (Controller.level == 4)
			level_length = 2000;
		
		created = false;
		speed = 0;
		
		yield return new WaitForSeconds(0.2f);
		player = GameObject.Find ("Player");
		StartCoroutine(Progress_Bar());
	}
	
	IEnumerator Progress_Bar() {
		
		while(true) {
			yield return new WaitForSeconds(0.1f);
			speed=player.GetComponent<CharacterController>().velocity.z;
			
			
			if (Controller.can_play == true) { 
				if (this.GetComponent<RectTransform>().localPosition.x < 156) {
					// Each tick adds speed divided by level_length. At level 1 with a z speed of
					// 20, the marker moves 0.1 units per tick, about 1 per second.
					this.GetComponent<RectTransform>().localPosition += new Vector3(speed/level_length , 0, 0);
				}
			}
			if (this.GetComponent<RectTransform>().localPosition.x > 148) {
				// created makes this fire only once. The checkpoint is placed 200 units ahead of
				// the player's z.
				if(created == false){
					created = true;

					GameObject checkpoint_obj = Instantiate(checkpoint);
					checkpoint_obj.transform.position = new Vector3(checkpoint_obj.transform.position.x,checkpoint_obj.transform.position.y,player.transform.position.z + 200);
				}
			}
		}
	}
}
