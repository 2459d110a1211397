using UnityEngine;

public class Cracked_Screen : MonoBehaviour
{
    public virtual void Start()
    {
        // The int Range gives x from −141 to 77; the float y range includes its ends.
        var x = Random.Range(-141, 78);

        var y = transform.localPosition;

        y.x = x;

        transform.localPosition = y;

        var y1 = Random.Range(-225f, 9.3f);

        var y2 = transform.localPosition;

        y2.y = y1;

        transform.localPosition = y2;

        var z = Random.Range(0, 225);

        var y3 = transform.localRotation;

        y3 = Quaternion.Euler(y3.eulerAngles.x, y3.eulerAngles.y, z);

        transform.localRotation = y3;
    }
}
