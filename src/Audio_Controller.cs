/*
 * Plays one of three assigned clips through this object's AudioSource when asked, and keeps the
 * object alive across scene loads.
 */
using UnityEngine;

public class Audio_Controller : MonoBehaviour {

	public AudioClip click;
	public AudioClip money;
	public AudioClip cant;
	
	void Start () {
		
		DontDestroyOnLoad (transform.gameObject);
		
	}
	
	
	
	public void Audio_Click () {
		
		GetComponent<AudioSource>().PlayOneShot(click);
		
	}


	public void Audio_Money () {
		
		GetComponent<AudioSource>().PlayOneShot(money);
		
	}


	public void Audio_Cant () {
		
		GetComponent<AudioSource>().PlayOneShot(cant);
		
	}
	

}
