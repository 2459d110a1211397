/*
 * On start, places a crack image at a random local position and gives it a random tilt.
 */
using UnityEngine;

public class Cracked_Screen : MonoBehaviour
{
    public virtual void Start()
    {
        var local_position = transform.localPosition;

        // The int overload of Random.Range excludes its maximum, so x is a whole number from -141
        // to 77. The y below uses floats and can take any value in its range.
        local_position.x = Random.Range(-141, 78);

        transform.localPosition = local_position;

        local_position = transform.localPosition;

        local_position.y = Random.Range(-225f, 9.3f);

        transform.localPosition = local_position;

        // The int range again, so the angle is 0 to 224 degrees. It is applied only around z, and
        // the existing x and y rotation is kept.
        var angle = Random.Range(0, 225);

        var local_rotation = transform.localRotation;

        local_rotation = Quaternion.Euler(local_rotation.eulerAngles.x, local_rotation.eulerAngles.y, angle);

        transform.localRotation = local_rotation;
    }
}
