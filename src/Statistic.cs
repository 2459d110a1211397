/*
 * Sets the X scale of the speed and power bars each frame from Shop.player_object, giving objects
 * 1 to 4 fixed widths while keeping Y and Z. Any other index leaves the bars at their last widths.
 * Example: object 3 sets speed to 0.56 and power to 0.55.
 */
using UnityEngine;

[System.Serializable]
public class Statistic : MonoBehaviour
{
	/// <summary>
	/// Bar objects whose X scale is rewritten each frame; both must be assigned.
	/// </summary>
	public GameObject speed;
    public GameObject power;

	public void Update ()
	{
		if(Shop.player_object == 1){
			speed.transform.localScale = new Vector3(0.5f, speed.transform.localScale.y, speed.transform.localScale.z);
			power.transform.localScale = new Vector3(0.3f, power.transform.localScale.y, power.transform.localScale.z);
		}

		if(Shop.player_object == 2){
			speed.transform.localScale = new Vector3(0.52f, speed.transform.localScale.y, speed.transform.localScale.z);
			power.transform.localScale = new Vector3(0.34f, power.transform.localScale.y, power.transform.localScale.z);
		}
		
		if(Shop.player_object == 3){
			speed.transform.localScale = new Vector3(0.56f, speed.transform.localScale.y, speed.transform.localScale.z);
			power.transform.localScale = new Vector3(0.55f, power.transform.localScale.y, power.transform.localScale.z);
		}
		
		if(Shop.player_object == 4){
			speed.transform.localScale = new Vector3(0.64f, speed.transform.localScale.y, speed.transform.localScale.z);
			power.transform.localScale = new Vector3(0.7f, power.transform.localScale.y, power.transform.localScale.z);
		}
	}

}
