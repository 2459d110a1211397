/*
 * Shows Controller.money as a whole number, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Money : MonoBehaviour {
	
	void Update () {
		
		GetComponent<Text>().text = (Controller.money.ToString("f0"));
		
		
	}
}
