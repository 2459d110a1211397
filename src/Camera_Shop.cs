/*
 * Turns the camera slowly about its vertical axis, lets a held mouse drag set the spin speed, and
 * goes back to the slow spin on release.
 */
using UnityEngine;

public class Camera_Shop : MonoBehaviour {

	public float rotate_speed = 10;
	public float mouse_count;
	

	
	void  Start (){
		
		rotate_speed = 10;
		
	}
	
	
	void  Update (){
		
		float y = transform.eulerAngles.y + (rotate_speed * Time.deltaTime);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, y, transform.eulerAngles.z);
		
		// mouse_count gains 10 per second while the button is held, so dragging takes over after
		// about 0.16 s.
		if(mouse_count>1.6f)
		{
			rotate_speed = Input.GetAxis ("Mouse X") * 240;
		}
		
		if(Input.GetMouseButton (0))
		{
			mouse_count += 10 * Time.deltaTime;
		}
		
		if(Input.GetMouseButtonUp (0))
		{
			mouse_count = 0;
			rotate_speed = 0;
			Rotate ();
		}
		
	}
	
	
	public void  Rotate (){
		
		if(rotate_speed==0)
		{
			rotate_speed = 10;
		}
				
	}
	
	
}
