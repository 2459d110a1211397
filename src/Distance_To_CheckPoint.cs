/*
 * Shows the live distance from the Player object to the CheckPoint object. It refreshes every 0.2
 * s and also keeps the value in the static distance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Distance_To_CheckPoint : MonoBehaviour {
	
	// Use this for initialization
	public static float distance;
	public GameObject player;
	public static Transform checkpoint;
	
	IEnumerator Start () {
		// Both objects must exist when this 0.1 s delay ends, because a null from Find makes the
		// following lines throw.
		yield return new WaitForSeconds(0.1f);
		player = GameObject.Find ("Player");
		checkpoint = GameObject.Find ("CheckPoint").transform;
		distance = Vector3.Distance (player.transform.position, checkpoint.transform.position);
		StartCoroutine (Check_Distance());
	}
	
	IEnumerator Check_Distance () { 
		while(true) { 
			yield return new WaitForSeconds(0.2f);
			distance = Vector3.Distance (player.transform.position, checkpoint.transform.position);
			
			// f0 rounds to whole meters, so 123.6 becomes 124m.
			GetComponent<Text>().text = distance.ToString("f0")+"m";
		}
	}
}
