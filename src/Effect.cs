/*
 * Slides its object back along its local z at 80 units per second and destroys it after one
 * second.
 */
using UnityEngine;
using System.Collections;

public class Effect : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
	
	yield return new WaitForSeconds(1);
	
	Destroy(this.gameObject);
	}
	
	
	void Update () {
	
	transform.Translate(0, 0, -80*Time.deltaTime);
	
	}
}
