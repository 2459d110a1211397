using UnityEngine;
using UnityEngine.UI;

public class Time_Left_Controller : MonoBehaviour {

	public static float time_left;
	// Use this for initialization
	void Start () {
	
		// Remaining seconds scaled by 100, e.g. 12.3 s becomes 1230.
		time_left = Timer_Controller.time * 100;
	}
	
	// Update is called once per frame
	void Update () {
		
	
		GetComponent<Text>().text = time_left.ToString("f0");
	
	}
}
