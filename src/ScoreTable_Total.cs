/*
 * Settles the round when the score table appears. It sums score, distance and the high-speed
 * bonus, updates the saved record, then adds the total to money and saves it. On a win it advances
 * the saved level.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreTable_Total : MonoBehaviour {
	
	// Use this for initialization
	public static int total;
	public static int record;
	public bool win;
	
	void Start () {

		record = PlayerPrefs.GetInt ("record");
		
		total=0;
		
		// The cast truncates after summing: 10 + 52.7 + 3.9 gives 66.
		total=(int)(Score_Controller.score + Distance_Controller.distance + HighSpeed_Controller.highspeed);
		
		if (record < total)
			record = total;
		
		PlayerPrefs.SetInt ("record", record);
		
		Controller.money+=total;
		
		PlayerPrefs.SetInt ("money", (int)Controller.money);
		
		PlayerPrefs.SetInt ("score", total);

		if (win == true) {
			Controller.level = Controller.level +1;

			// Level 4 wraps back to 1.
			if(Controller.level >= 5)
				Controller.level = 1 ;

			PlayerPrefs.SetInt ("level",Controller.level);
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
		GetComponent<Text>().text = ("+"+total.ToString("f0"));
	}
	
}
