using UnityEngine;
using UnityEngine.UI;

public class Position_Controller : MonoBehaviour {
	
	public static int position =1; 
	public int variation = 2;
	// Use this for initialization
	void Awake () {
		// Each level adds two racers, e.g. level 3 starts the player in 16th place.
		variation = Controller.level * 2;
		position = 10 +variation;
	}
	// Update is called once per frame
	void Update () {
		
		
		// Places 1, 2 and 3 get special suffixes; 4 and above all read "th".
		if (position == 1)
			GetComponent<Text>().text = position.ToString()+"st" ;
		if (position == 2)
			GetComponent<Text>().text = position.ToString()+"nd" ;
		if (position == 3)
			GetComponent<Text>().text = position.ToString()+"rd" ;
		if (position >= 4)
			GetComponent<Text>().text = position.ToString()+"th" ;
		if (Controller.can_play == true) { 
			// Slides down at 300 units per second and clamps at y = 348.
			if (this.transform.localPosition.y > 348) {
				this.transform.localPosition -= new Vector3(0,300* Time.deltaTime,0);}
			if (this.transform.localPosition.y < 348) {
				this.transform.localPosition = new Vector3(this.transform.localPosition.x,348,this.transform.localPosition.z);
		}
		}
	}
}
