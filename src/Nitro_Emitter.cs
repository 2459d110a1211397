/*
 * While the player's turbo flag is set, spawns the effect prefab at this emitter every 0.1 to 0.3
 * seconds and parents it to the emitter.
 */
using UnityEngine;
using System.Collections;

public class Nitro_Emitter : MonoBehaviour {

	public GameObject effect;
	
	 public void  Start (){
		
		this.StartCoroutine(Emitter());
		
	}
	
	
	public IEnumerator  Emitter (){
		
		while (true)
		{
			
		yield return new WaitForSeconds(UnityEngine.Random.Range (0.1f, 0.3f));

			if(Player.turbo==true)
			{
			
				GameObject effect_clone;
				effect_clone = Instantiate(effect);
				effect_clone.transform.position = transform.position;
				Quaternion effect_rotation = effect_clone.transform.rotation;
				// This copies the raw y component of the quaternion, not a Euler angle.
				effect_rotation.y = transform.rotation.y;
				effect_clone.transform.rotation = effect_rotation;
				effect_clone.transform.parent = transform;
			}
			
		}
	}
	
}
