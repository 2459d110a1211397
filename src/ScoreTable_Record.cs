using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ScoreTable_Record : MonoBehaviour {
	
	// Use this for initialization
	public static int record;
	
	IEnumerator Start () {
		record=PlayerPrefs.GetInt ("record");
		yield return new WaitForSeconds(0.1f);
		// Waits 0.1 s so ScoreTable_Total has computed the total before comparing.
		if(record<ScoreTable_Total.total){
			record = ScoreTable_Total.total;
			PlayerPrefs.SetInt("record",record);	
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		GetComponent<Text>().text = ("BEST: "+record.ToString("f0"));
	}
}
