/*
 * Traffic vehicle that drives forward along z at a random speed, slows down once Reduce_Speed
 * arrives, and may change lanes once when the player gets close. Update moves the car, applies any
 * slowing and sideways drift, and starts the Turn coroutine. Turn picks a side and blinks that
 * indicator six times. During those 2.4 seconds, Update drifts the car sideways. The field turn is
 * the shared state between them: 0 means straight, 1 left and 2 right.
 */
using UnityEngine;
using System.Collections;

public class Vehicles_Parent : MonoBehaviour
{
    public float speed;
    public bool reduce_speed;
    public int turn;
    public GameObject player;
    public GameObject turn_light_left;
    public GameObject turn_light_right;
    public bool can_turn;
    public int turn_random;

    public Vehicles_Parent()
    {
        speed = 10;
        turn_random = 1;
    }

    public virtual void Start()
    {
        turn_light_left.SetActive(false);

        turn_light_right.SetActive(false);

        reduce_speed = false;

        // The float overload, so speed can be anything from 10 to 80.
        speed = Random.Range(10f, 80f);

        turn = 0;

        // Distance bands with exclusive bounds: 200 to 800 sets 2, 800 to 2000 sets 5, and above
        // 2000 sets 8. For example, 1500 gives 5, while exactly 800 keeps 1.
        if (!(Distance_Controller.distance <= 200 || Distance_Controller.distance >= 800)) turn_random = 2;

        if (!(Distance_Controller.distance <= 800 || Distance_Controller.distance >= 2000)) turn_random = 5;

        if (!(Distance_Controller.distance <= 2000 || Distance_Controller.distance == 0)) turn_random = 8;

        // Range(1, 10) yields 1 to 9, so values 1 to 4 enable a turn with 4 in 9 odds.
        if (Random.Range(1, 10) < 5) can_turn = true;
    }

    public virtual void Update()
    {
        var position = transform.position;

        position.z += speed * Time.deltaTime;

        transform.position = position;

        // Slowing is 400 units/s per second and stops once speed is at or below 10. The last frame
        // can leave it slightly under 10.
        if (reduce_speed == true && !(speed <= 10)) speed -= 400 * Time.deltaTime;

        // Sideways drift of 3 units/s happens only while x is strictly between -7.43 and 7.71, so
        // a car that reaches either edge stops drifting.
        if (!(transform.position.x <= -7.43f || transform.position.x >= 7.71f))
        {
            if (turn == 1)
            {
                position = transform.position;

                position.x -= 3 * Time.deltaTime;

                transform.position = position;
            }

            if (turn == 2)
            {
                position = transform.position;

                position.x += 3 * Time.deltaTime;

                transform.position = position;
            }
        }

        if (player == null) player = GameObject.Find("Player");

        // A turn starts once the car is less than 80 units ahead of the player. Both turn == 0 and
        // can_turn are required, and Turn clears can_turn at once, so no second coroutine can
        // start.
        if (!(transform.position.z >= player.transform.position.z + 80) && turn == 0 && can_turn == true)
            StartCoroutine(Turn());
    }

    public virtual IEnumerator Turn()
    {
        // Clearing this first makes this turn the vehicle's only one.
        can_turn = false;

        // The value is 1 or 2, and Update reads it each frame to drift left or right.
        turn = Random.Range(1, 3);

        if (turn == 1) turn_light_left.SetActive(true);

        if (turn == 2) turn_light_right.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        if (turn == 1) turn_light_left.SetActive(false);

        if (turn == 2) turn_light_right.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        if (turn == 1) turn_light_left.SetActive(true);

        if (turn == 2) turn_light_right.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        if (turn == 1) turn_light_left.SetActive(false);

        if (turn == 2) turn_light_right.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        if (turn == 1) turn_light_left.SetActive(true);

        if (turn == 2) turn_light_right.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        if (turn == 1) turn_light_left.SetActive(false);

        if (turn == 2) turn_light_right.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        if (turn == 1) turn_light_left.SetActive(true);

        if (turn == 2) turn_light_right.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        if (turn == 1) turn_light_left.SetActive(false);

        if (turn == 2) turn_light_right.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        if (turn == 1) turn_light_left.SetActive(true);

        if (turn == 2) turn_light_right.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        if (turn == 1) turn_light_left.SetActive(false);

        if (turn == 2) turn_light_right.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        if (turn == 1) turn_light_left.SetActive(true);

        if (turn == 2) turn_light_right.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        if (turn == 1) turn_light_left.SetActive(false);

        if (turn == 2) turn_light_right.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        // Resetting to 0 ends the drift. can_turn stays false, so no new turn begins.
        turn = 0;
    }

    /// <summary>
    /// Detector_Front sends this to its root. Once set, the flag is never cleared in this class.
    /// </summary>
    public virtual void Reduce_Speed()
    {
        reduce_speed = true;
    }
}
