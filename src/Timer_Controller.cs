/*
 * Runs the round countdown from 120. While play is allowed, it subtracts 0.1 every 0.1 s of scaled
 * time. On reaching zero it stops play once and spawns the score table. shade instances skip the
 * countdown and clamping but still display the time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Timer_Controller : MonoBehaviour {

	// Use this for initialization
	public static bool timesup;
	public GameObject player;
	public GameObject scoretable;

	public static float time = 40;
	public bool shade;

	void Start () {
		// Every instance resets the static time to 120 here, shade ones included.
		time = 120;
		if(shade==false){
			timesup = false;
			StartCoroutine(Time_Start());
		}
	}

	IEnumerator Time_Start() { 
		while(true) { 
			yield return new WaitForSeconds(0.1f);

			if (Controller.can_play == true) { 
				if(time>0)
					time -= 0.1f;
				else{
					if(timesup==false){
						timesup=true;
						if(Controller.can_play == true) { 
							Controller.can_play = false;
							TimesUp();
						}
					}
				}
			}
		}
	}

	public void TimesUp() { 
		if(shade == false)
			Instantiate(scoretable);
	}
	

	// Update is called once per frame
	void Update () {
		if(shade==false){
			if(time<0)
				time=0;
			if(time>120)
				time=120;
		}
		GetComponent<Text>().text = time.ToString("f0");
	}
}
