/*
 * While Player.turbo is on, slides its parent panel in and counts up the static highspeed bonus;
 * when turbo ends, it slides the panel back out. The text shows highspeed every frame, even when
 * play is stopped.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighSpeed_Controller : MonoBehaviour {
	
	public static float highspeed;
	public bool shade;
	// Use this for initialization
	void Start () {
	// Copies on the score table canvases keep the carried-over value so the table can show it;
	// every other instance resets it to zero.
	if(this.transform.root.name != "Canvas_ScoreTable_Next(Clone)" && this.transform.root.name != "Canvas_ScoreTable_Restart(Clone)")
		highspeed=0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Controller.can_play == true) {
			if (Player.turbo == true) {
	
					if (this.transform.parent.transform.localPosition.x < -326) {
						this.transform.parent.transform.localPosition += new Vector3 (400 * Time.deltaTime, 0, 0);
					}
				if (this.transform.parent.transform.localPosition.x > -326)
					this.transform.parent.transform.localPosition = new Vector3 (-326, this.transform.parent.transform.localPosition.y, this.transform.parent.transform.localPosition.z);
					// Only the line above belongs to the preceding if, so this adds 20 per second
					// on every turbo frame, whether or not the panel has reached x = -326.
					highspeed += 20 * Time.deltaTime;
		
			} else if (this.transform.parent.transform.localPosition.x > -800) {
				// Slides back out to the left until x = -800.
				this.transform.parent.transform.localPosition -= new Vector3 (800  * Time.deltaTime, 0, 0);
			}
		}
		GetComponent<Text>().text = highspeed.ToString("f0");
	}
}
