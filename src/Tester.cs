/*
 * A second after start, and depending on inspector flags, wipes all saved PlayerPrefs and adds
 * preset amounts to the money held in memory.
 */
using UnityEngine;
using System.Collections;

public class Tester : MonoBehaviour {

	public bool add_money_small;
	public bool add_money_big;
	public bool resert_vars;

	
	IEnumerator Start () {
		
		yield return new WaitForSeconds(1);
		
		if(resert_vars==true)
		{
		PlayerPrefs.DeleteAll ();
		}
		
		
		if(add_money_small==true)
		{
		Controller.money += 60000;
		}
		
		if(add_money_big==true)
		{
		Controller.money+= 8800000;
		}
		
	}
	
}
