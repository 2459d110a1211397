/*
 * Slides obj back and forth along its local x between x_left and x_right at 0.2 units per second.
 * It starts at a random point, moving in a random direction.
 */
using UnityEngine;

public class RoadBlock_Moving : MonoBehaviour
{
    public bool right;
    public float x_left;
    public float x_right;
    public GameObject obj;

    public RoadBlock_Moving()
    {
        right = true;
    }

    public virtual void Start()
    {
        // Range(1, 3) returns 1 or 2, so each direction has even odds. Both branches pick the
        // start point the same way.
        if (Random.Range(1, 3) == 1)
        {
            right = true;

            var local_position = obj.transform.localPosition;

            local_position.x = Random.Range(x_left, x_right);

            obj.transform.localPosition = local_position;
        }
        else
        {
            right = false;

            var local_position = obj.transform.localPosition;

            local_position.x = Random.Range(x_left, x_right);

            obj.transform.localPosition = local_position;
        }
    }

    public virtual void Update()
    {
        if (right == true)
        {
            var local_position = obj.transform.localPosition;

            local_position.x += 0.2f * Time.deltaTime;

            obj.transform.localPosition = local_position;
        }

        if (!(right))
        {
            var local_position = obj.transform.localPosition;

            local_position.x -= 0.2f * Time.deltaTime;

            obj.transform.localPosition = local_position;
        }

        // The direction flips only after obj has passed a bound, so it can go one frame's step
        // beyond it before turning. For example, with x_right at 1.0, a position of 1.003 turns it
        // back.
        if (right == true)
            if (!(obj.transform.localPosition.x <= x_right)) right = false;

        if (!(right))
            if (!(obj.transform.localPosition.x >= x_left)) right = true;
    }
}
