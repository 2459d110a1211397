/*
 * At start, marks the Shop item chosen by bz as owned and saves that flag under the matching
 * PlayerPrefs key. A bz outside 2 to 6, including the default 1, changes nothing.
 */
using UnityEngine;

public class item : MonoBehaviour {

    public int bz = 1;
	// Use this for initialization
	void Start () {
		
	if(bz==2)
		{
			Shop.player_object_02 = 1;
			PlayerPrefs.SetInt("player_object_02", Shop.player_object_02);		
		}	

	if(bz==3)
		{
			Shop.player_object_03 = 1;
			PlayerPrefs.SetInt("player_object_03", Shop.player_object_03);		
		}	
		
		
	if(bz==4)
		{
			Shop.player_object_04 = 1;
			PlayerPrefs.SetInt("player_object_04", Shop.player_object_04);		
		}	
		
		
	if(bz==5)
		{
			Shop.player_object_05 = 1;
			PlayerPrefs.SetInt("player_object_05", Shop.player_object_05);		
		}	
		
		
	if(bz==6)
		{
			Shop.player_object_06 = 1;
			PlayerPrefs.SetInt("player_object_06", Shop.player_object_06);		
		}	
		
		
		
	}
}
