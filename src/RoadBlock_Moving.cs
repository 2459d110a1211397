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

    /// <summary>
    /// Both branches place obj at a random x in [x_left, x_right]; only the starting direction
    /// differs, 50/50.
    /// </summary>
    public virtual void Start()
    {
        if (Random.Range(1, 3) == 1)
        {
            right = true;

            var x = Random.Range(x_left, x_right);

            var y = obj.transform.localPosition;

            y.x = x;

            obj.transform.localPosition = y;
        }
        else
        {
            right = false;

            var x1 = Random.Range(x_left, x_right);

            var y1 = obj.transform.localPosition;

            y1.x = x1;

            obj.transform.localPosition = y1;
        }
    }

    public virtual void Update()
    {

        if (right == true)
        {
            // Drifts at 0.2 local units per second.
            var x = obj.transform.localPosition.x + 0.2f * Time.deltaTime;

            var y = obj.transform.localPosition;

            y.x = x;

            obj.transform.localPosition = y;
        }

        if (!(right))
        {
            var x1 = obj.transform.localPosition.x - 0.2f * Time.deltaTime;

            var y1 = obj.transform.localPosition;

            y1.x = x1;

            obj.transform.localPosition = y1;
        }

        // Reverses once x passes a bound, so obj can overshoot a bound by up to one frame's step.
        if (right == true)
            if (!(obj.transform.localPosition.x <= x_right)) right = false;

        if (!(right))
            if (!(obj.transform.localPosition.x >= x_left)) right = true;
    }
}
