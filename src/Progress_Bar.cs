using UnityEngine;

public class Progress_Bar : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Controller.can_play == true) { 
			// Drops in at 208 units per second and then snaps to rest at y = 208.
			if (this.transform.localPosition.y > 208) {
				this.transform.localPosition -= new Vector3(0, 208 * Time.deltaTime, 0);}
			if (this.transform.localPosition.y < 208) 
				this.transform.localPosition = new Vector3(this.transform.localPosition.x,208,this.transform.localPosition.z);
		}
	}
}
