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
    /// Writes the same height three times, 0.01s apart, so the 2.15 height still holds after other
    /// start-up code has run in the first frames.
    /// </summary>
    public virtual IEnumerator Start()
    {
        crashed = false;

        yield return new WaitForSeconds(0.01f);

        var y = transform.localPosition;

        y.y = 2.15f;

        transform.localPosition = y;

        yield return new WaitForSeconds(0.01f);

        var y1 = transform.localPosition;

        y1.y = 2.15f;

        transform.localPosition = y1;

        yield return new WaitForSeconds(0.01f);

        var y2 = transform.localPosition;

        y2.y = 2.15f;

        transform.localPosition = y2;
    }

    public virtual void Update()
    {

        // Reattaches to Player only while this camera's own crashed flag is false and it is
        // unparented.
        if (crashed == false && transform.parent == null) transform.parent = GameObject.Find("Player").transform;

        // On a crash the camera is detached so it keeps gliding forward at world height 2.15
        // instead of following the wreck.
        if (Player.crashed == true) transform.parent = null;

        if (Player.crashed == true)
        {
            var y = transform.position;

            y.y = 2.15f;

            transform.position = y;
        }

        if (Player.crashed == true)
        {
            var z = transform.position.z + speed * Time.deltaTime;

            var x = transform.position;

            x.z = z;

            transform.position = x;

            // Glide speed drops by 20 per second and is clamped at 0, so starting from 40 the
            // camera stops after two seconds.
            if (!(speed <= 0)) speed -= 20 * Time.deltaTime;

            if (!(speed >= 0)) speed = 0;
        }

        // Shake only during turbo: the y jitter grows with speed bands 40–80, 80–120 and above
        // 120; at exactly 80 or 120 neither neighbouring band applies.
        if (Player.turbo == true && !(crashed))
        {
            if (!(Player.speed <= 40 || Player.speed >= 80))
            {
                var y4 = Random.Range(2.15f, 2.156f);

                var y3 = transform.localPosition;

                y3.y = y4;

                transform.localPosition = y3;
            }

            if (!(Player.speed <= 80 || Player.speed >= 120))
            {
                var y6 = Random.Range(2.15f, 2.16f);

                var y5 = transform.localPosition;

                y5.y = y6;

                transform.localPosition = y5;
            }

            if (!(Player.speed <= 120))
            {
                var y8 = Random.Range(2.15f, 2.17f);

                var y7 = transform.localPosition;

                y7.y = y8;

                transform.localPosition = y7;
            }
        }
    }
}
