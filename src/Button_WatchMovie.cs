/*
 * Rewards watching an ad video: each call bumps a static count shared by all instances, shows a
 * video, then after 0.8 seconds adds 10000 money and saves it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Button_WatchMovie : MonoBehaviour
{
	public static int times_watched;
	public int player_money;

	public void Watch_Movie ()
	{
		times_watched += 1;
		StartCoroutine(Watch());
	}

	public IEnumerator Watch ()
	{
		GameObject.Find("Ads").SendMessage("Video_Show", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(0.8f);

		// The count already includes this call, so calls 1 to 5 pay and from the sixth on the
		// button destroys itself.
		if(times_watched < 6){
			Controller.money += 10000;
			PlayerPrefs.SetInt("money",(int)Controller.money);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
		}else{
			Destroy(gameObject);
		}

	}
}
