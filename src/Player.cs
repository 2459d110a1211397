/*
 * Drives the player's bike. Awake names the object Player so other scripts can find it. During
 * play and before a crash, each Update reads the mouse to set turbo or braking, changes speed, and
 * steers from mouse drag or device tilt. Every frame it then moves through the CharacterController
 * and leans the model. MainCamera and Nitro_Emitter read the static turbo and crashed flags.
 */
using UnityEngine;
using System.Collections;

public class Player : MonoBehaviour {

	public static float speed;
	
	
	public float speed_max_turbo=100;
	
	public static bool turbo;
	public static bool braking;
	public static bool crashed;
	public float move_horizontal;
	
	private float gravity = 10;
	
	public float turn;
	
	public bool turn_right;
	public bool turn_left;
	
	public bool mouse;
	public float mouse_count;
	
	public GameObject player_object;
	public GameObject scoretable_restart;
	
	public float can_crash;
	
	public GameObject audio_crash;
	public AudioClip audio_brake;
	public GameObject effect_explode;
	public GameObject effect_score_small;
	public GameObject effect_cracked_screen;
	

	public bool jumping;
	public AudioClip audio_turbo;
	
	public float zRot;
	public float zRot2;
	
	void Awake ()
	{	
		transform.name = "Player";
	}
	
	
	void Start () {
		
		speed = 0;
		
		crashed = false;

		turbo = false;
		
		move_horizontal = 0;
		
		jumping = false;
		
		
		braking = false;
		
	}
	
	
	 void Update (){
		

		CharacterController controller = GetComponent<CharacterController>();
		
		
		//mouse controller
		
		if(Controller.can_play==true)
		{
			if(!crashed)
			{

				if(Input.GetMouseButton(0))
					{
					
						

						// The screen is split at x 400: right means turbo and left means brake,
						// while exactly 400 sets neither flag.
						if(Input.mousePosition.x>400)
							{
							turbo = true;
							}

						if (Input.mousePosition.x<400)
							{
							braking = true;
							}

					}
					else
					{
					turbo = false;
					braking = false;
					}
					
			
				if(Input.GetMouseButtonDown(0))
				{
				
						if (Input.mousePosition.x<400)
							{
							GetComponent<AudioSource>().PlayOneShot (audio_brake);
							}
				
				}

				
				
				
				
				// Speed climbs 40 per second up to speed_max_turbo. That cap itself rises 1 per
				// second during play, so after 60 seconds it is 160.
				if (turbo==true && !braking && !crashed && speed<speed_max_turbo)
				{
					speed += 40*Time.deltaTime;
				}
				
				
				
				// Braking removes 140 per second but stops once speed is 20 or less, so braking
				// alone stops near 20, not at 0.
				if (braking==true && !turbo && !crashed && speed>20)
				{
					speed -= 140*Time.deltaTime;
				}

				
				if (speed<0)
				{
					speed = 0;
				}
				
									
				speed_max_turbo += 1*Time.deltaTime;
				
				
				
				//Turn
				
				
			

				
				if(!crashed)
				{
					if(mouse==true)
						{
						
							// Mouse steering begins after the button is held about 0.1 s, as
							// mouse_count gains 10 per second, and turn eases toward three times
							// the horizontal mouse delta.
							if(mouse_count>1)
							{
							float horizontal_mouse = Input.GetAxis ("Mouse X")*3;
							turn = Mathf.Lerp (turn, horizontal_mouse, Time.deltaTime*5);
							}
							
							
							if(Input.GetMouseButton(0))
							{
							mouse_count += 10*Time.deltaTime;
							}
							else
							{
							mouse_count = 0;
							}
							
						}
						else
						{
							// Tilt steering scales with speed: a full tilt of acceleration.x 1
							// settles zRot at -10, which gives turn 5 at speed 50 and 0 at rest.
							float horizontal = -Input.acceleration.x*10;
							zRot = Mathf.Lerp (zRot, horizontal, Time.deltaTime*5);
							turn = -zRot*speed/100;
						}
						
				
				}
				else
				{
				turn = 0;
				}

			}
			
		}

		
		
		
		// This runs even after play stops, so the bike coasts down at 40 per second past the
		// finish line.
		if(CheckPoint_Final.finished==true)
		{
			if (speed>0.01f)
				{
				speed -= 40*Time.deltaTime;
				}
				
				if (speed<0)
				{
				speed = 0;
				}
				
				move_horizontal = 0;
		}
		
		// Movement runs every frame whatever the play state; turn*10 gives the sideways speed.
		Vector3 dir = new Vector3(turn*10, -gravity, speed);
		
		controller.Move(dir*Time.deltaTime);
		
		float turn_angle = -turn/30;
		Quaternion local_rotation = player_object.transform.localRotation;
		// The raw z component of the quaternion is set for the lean; for example, turn 3 gives z
		// -0.1.
		local_rotation.z = turn_angle;
		player_object.transform.localRotation = local_rotation;
		
		if (Controller.can_play==true)
			{
			can_crash += 20*Time.deltaTime;
			}
			
			if (!Controller.can_play)
			{
			can_crash = 0;
			}
	}
	
	
	/// <summary>
	/// No timer is used; Update clears turbo on the first frame during play when the mouse button
	/// is up.
	/// </summary>
	public void  Turbo (){
		
		turbo = true;
		GetComponent<AudioSource>().PlayOneShot (audio_turbo);
	}
	
	
	public void  Score_Small (){
		
		if(Controller.can_play==true)
			{
			Score_Controller.score += 100;
			Instantiate(effect_score_small);
			}
			
	}
	
	
	public IEnumerator Crash (){
		
		// Because of these checks, later calls do nothing. Clearing can_play also stops steering,
		// challenger acceleration and the finish trigger.
		if(Controller.can_play==true && !crashed)
		{
			
			Controller.can_play = false;
			
			crashed = true;
			speed = 0;
			
			Instantiate(audio_crash);
			
			Instantiate(effect_cracked_screen);
		
			GameObject effect_explode_clone;
			effect_explode_clone = Instantiate(effect_explode);
			effect_explode_clone.transform.position = transform.position;
			
			yield return new WaitForSeconds(1);
			
			Instantiate(scoretable_restart);
			
		}
		
	}
	
}
