using UnityEngine;
using UnityEngine.UI;

public class Score_Controller : MonoBehaviour {
	
	public static int score ;
	// Use this for initialization
	void Start () {

		// On the score-table canvases the running score is kept so the result screen shows it.
		if(this.transform.root.name != "Canvas_ScoreTable_Next(Clone)" && this.transform.root.name != "Canvas_ScoreTable_Restart(Clone)")
		score = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		GetComponent<Text>().text = score.ToString("f0");
	}
}
