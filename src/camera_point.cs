/*
 * Camera anchor that rides as a child of the Player object at height 2.15. After the shared
 * Player.crashed flag is set, it detaches and glides forward while slowing to a stop. While
 * Player.turbo is on, its height jitters more as Player.speed rises.
 */
using UnityEngine;
using System.Collections;

public class camera_point : MonoBehaviour
{
    private float speed;
    public bool crashed;

    public camera_point()
    {
        speed = 40;
    }

    /// <summary>
    /// Reapplies height 2.15 three times, about 0.01 seconds apart, after start.
    /// </summary>
    public virtual IEnumerator Start()
    {
        crashed = false;

        yield return new WaitForSeconds(0.01f);

        var local_position = transform.localPosition;

        local_position.y = 2.15f;

        transform.localPosition = local_position;

        yield return new WaitForSeconds(0.01f);

        local_position = transform.localPosition;

        local_position.y = 2.15f;

        transform.localPosition = local_position;

        yield return new WaitForSeconds(0.01f);

        local_position = transform.localPosition;

        local_position.y = 2.15f;

        transform.localPosition = local_position;
    }

    public virtual void Update()
    {
        // Reattaches to the Player object whenever it has no parent and crashed is false. After
        // Player.crashed is set, the next line unparents it again in the same frame.
        if (crashed == false && transform.parent == null) transform.parent = GameObject.Find("Player").transform;

        if (Player.crashed == true) transform.parent = null;

        if (Player.crashed == true)
        {
            var position = transform.position;

            position.y = 2.15f;

            transform.position = position;
        }

        if (Player.crashed == true)
        {
            var position = transform.position;

            position.z += speed * Time.deltaTime;

            transform.position = position;

            // Speed falls by 20 units/s each second from 40, so the glide stops after about 2
            // seconds and covers about 40 units.
            if (!(speed <= 0)) speed -= 20 * Time.deltaTime;

            // Clamps any undershoot from the final step back to 0.
            if (!(speed >= 0)) speed = 0;
        }

        if (Player.turbo == true && !(crashed))
        {
            // The speed bands are exclusive: 40 to 80 shakes y by up to 0.006, 80 to 120 by up to
            // 0.01, and above 120 by up to 0.02. Exactly 80 or 120 leaves the height unchanged.
            if (!(Player.speed <= 40 || Player.speed >= 80))
            {
                var local_position = transform.localPosition;

                local_position.y = Random.Range(2.15f, 2.156f);

                transform.localPosition = local_position;
            }

            if (!(Player.speed <= 80 || Player.speed >= 120))
            {
                var local_position = transform.localPosition;

                local_position.y = Random.Range(2.15f, 2.16f);

                transform.localPosition = local_position;
            }

            if (!(Player.speed <= 120))
            {
                var local_position = transform.localPosition;

                local_position.y = Random.Range(2.15f, 2.17f);

                transform.localPosition = local_position;
            }
        }
    }
}
