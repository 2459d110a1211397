/*
 * Drifts the two bend values of the attached CurvedWorld_Controller, moving one of them in a
 * randomly chosen direction at a random speed. Start picks the first direction and starts a
 * coroutine that picks again every 2 or 3 seconds while Controller.can_play is true.
 */
using UnityEngine;
using System.Collections;
using VacuumShaders.CurvedWorld;

[System.Serializable]
public class CurvedWorld : MonoBehaviour
{
	public float vertical_direction;
	public float horizontal_direction;
	public int direction = 1;
	public float speed = 0.1f;

	public void Start ()
	{
		// Integer Random.Range excludes the maximum, so direction is 1 to 4, one per branch in
		// Update.
		direction = Random.Range(1,5);
		speed = Random.Range(0.02f, 0.03f);
		StartCoroutine(Change_Direction());
	}

	public void Update()
	{
		
		// Each branch stops moving once past its limit, keeping bends near ±0.2 vertically and
		// ±0.4 horizontally, overshooting by at most one frame's step.
		if(direction == 1)
		if(vertical_direction <= 0.2f)
			vertical_direction += speed * Time.deltaTime;

		if(direction == 2)
        if(vertical_direction >= -0.2f)
			vertical_direction -= speed * Time.deltaTime;

        if(direction == 3)
        if(horizontal_direction <= 0.4f)
			horizontal_direction += speed * Time.deltaTime;

		if(direction == 4)
		if(horizontal_direction >= -0.4f)
			horizontal_direction -= speed * Time.deltaTime;


		GetComponent<CurvedWorld_Controller>()._V_CW_Bend_X = vertical_direction;
		GetComponent<CurvedWorld_Controller>()._V_CW_Bend_Y = horizontal_direction;
	}

	
	public IEnumerator Change_Direction(){
		
		for(;;){		
			
			if(Controller.can_play == true){
				direction = Random.Range(1,5);
	            speed = Random.Range(0.02f, 0.03f);
			}
			
			yield return new WaitForSeconds(Random.Range(2, 4));
		}
	}
	
			
}
