/*
 * Dismisses the tutorial while the left mouse button is held: it hides the banner, lets play start
 * and destroys itself.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButton (0)) {
			GameObject.Find ("Ads").SendMessage ("Banner_Hide", SendMessageOptions.DontRequireReceiver);
			Controller.can_play = true;
			GameObject.Find ("Ads").SendMessage ("Banner_Hide", SendMessageOptions.DontRequireReceiver);
			Destroy (this.gameObject);
				}
		
	}
}
