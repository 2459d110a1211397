/*
 * Drives one rival racer. It registers in Challenger_Creator's counters and sets its top speed
 * from Controller.level. Each frame it speeds up during play, coasts down after the finish, and
 * scales forward speed by a shared turbo factor. It then moves through its CharacterController and
 * slides toward the lane chosen by the Lane_ methods. Passing the player lowers the shared counts,
 * and a stall crashes it.
 */
using UnityEngine;
using System.Collections;

public class Challengers : MonoBehaviour {

	public float speed;
	private float speed_max=70;
	public float speed_variation;
	
	/// <summary>
	/// Static, so a single Turbo call boosts every challenger at once.
	/// </summary>
	public static bool turbo;
	public float turbo_speed=1;
	public bool crashed;
	public float move_horizontal;
	public int move_direction;
	private float gravity = 6;

	public int lane;
	
	public bool ahead_player=true;
	public bool position_updated;
	
	public GameObject player;
	public GameObject effect_explode;
	public GameObject effect_fire;
	
	public float can_crash;
	
	public CharacterController controller;
	
	IEnumerator Start () {
		
		Challenger_Creator.challengers_on_level += 1;
		Challenger_Creator.challengers_created += 1;
		
		lane = 0;
		
		speed = 0;
		crashed = false;
		turbo_speed = 1;
		move_horizontal = 0;
		move_direction = 0;
		ahead_player = true;
		position_updated = false;
		
		controller = GetComponent<CharacterController>();
		
		
		speed_variation = Controller.level;
		// For example, level 3 gives a top speed of 79.
		speed_max = 76 + speed_variation;
		
		// The player is found before the first Update reads it.
		player = GameObject.Find("Player");
		yield return new WaitForSeconds(0.001f);
		
	}
	

	void  Update (){
		
		
		if(Controller.can_play==true)
		{
			if (speed<speed_max && !crashed)
			{
				// The check runs before the add, so speed can pass speed_max by one frame's step
				// of 200*deltaTime.
				speed += 200*Time.deltaTime;
			}
		}
		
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
		
		
		
		
		// turbo_speed moves at 10 per second, rising toward 1.2 while turbo is on and falling back
		// toward 1 when it is off; the clamp below keeps it from going under 1.
		if (turbo==true && turbo_speed<1.2f)
		{
			turbo_speed += 10*Time.deltaTime;
		}
		
		if (!turbo && turbo_speed>1)
		{
			turbo_speed -= 10*Time.deltaTime;
		}

		if (turbo_speed<1)
		{
			turbo_speed = 1;
		}
		
		
		
		
		if(!crashed)
		{
		Vector3 dir = new Vector3(move_direction*20, -gravity, speed*turbo_speed);
		controller.Move(dir*Time.deltaTime);
		}
		
		
		
		//LaneMove
		

		if (lane==1)
		{
		// With lane 0, the value Start sets, x is left alone; otherwise x slides toward the lane
		// centre at 40 units per second.
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(-9.94f, transform.position.y, transform.position.z), 40*Time.deltaTime); 
		}
		
		if (lane==2)
		{
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(-4.83f, transform.position.y, transform.position.z), 40*Time.deltaTime); 
		}
		
		
		if (lane==3)
		{
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(0, transform.position.y, transform.position.z), 40*Time.deltaTime); 
		}
		
		
		if (lane==4)
		{
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(5.03f, transform.position.y, transform.position.z), 40*Time.deltaTime); 
		}
		
		if (lane==5)
		{
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(9.78f, transform.position.y, transform.position.z),40*Time.deltaTime); 
		}

		
		
		
		if(Controller.can_play==true)
		{
		// Grows 10 per second during play, so the stall check waits about 0.1 s after play starts;
		// it resets whenever play stops.
		can_crash += 10*Time.deltaTime;
		}
		
		if(!Controller.can_play)
		{
		can_crash = 0;
		}
		
		//Crash Ceck
		
		if(Controller.can_play==true)
		{
		
		if(transform.position.z<=player.transform.position.z && !position_updated)
		{
		// The flag makes this happen once per challenger, even if it later pulls ahead again.
		position_updated = true;
		Position_Controller.position -= 1;
		Challenger_Creator.challengers_on_level -= 1;
		}
		
		
		
		
		// A forward velocity of 0.2 or less means the racer is blocked, and that counts as a
		// crash; crashed stops the check from firing again.
		if(GetComponent<CharacterController>().velocity.z<=0.2f && !Controller.paused && can_crash>1 && !crashed)
		{
		crashed = true;
		Crash ();
		}
		
		}
		
	}

	
	
	
	 public void Crash () {
	
	
		print("Challenger Crashed");
		crashed = true;
		 speed = 0;
		 
		GameObject effect_explode_clone;
		effect_explode_clone = Instantiate(effect_explode);
		effect_explode_clone.transform.position = transform.position;
		effect_explode_clone.transform.parent = transform;
		
		GameObject effect_fire_clone;
		effect_fire_clone = Instantiate(effect_fire);
		effect_fire_clone.transform.position = transform.position;
		effect_fire_clone.transform.parent = transform;
	}
	

	/// <summary>
	/// If calls overlap, the first one to finish clears the shared flag for everyone.
	/// </summary>
	public IEnumerator Turbo (){
		turbo = true;
		yield return new WaitForSeconds(4);
		turbo = false;
		
	}
	
	
	public void Lane_01 (){
		lane = 1;		
	}
	
	
	public void Lane_02 (){
		lane = 2;		
	}
	
	
	public void Lane_03 (){
		lane = 3;		
	}
	
	
	public void Lane_04 (){
		lane = 4;		
	}
	
	public void Lane_05 (){
		lane = 5;		
	}
	

}
