using UnityEngine;
using System.Collections;

public class Vehicles_Child : MonoBehaviour
{
    public GameObject[] @object;
    public int object_qty;

    public Vehicles_Child()
    {
        object_qty = 1;
    }

    public virtual IEnumerator Start()
    {
        var object_obj = GameObject.Instantiate(@object[Random.Range(0, object_qty)]);

        var x = transform.position.x;

        var y = object_obj.transform.position;

        y.x = x;

        object_obj.transform.position = y;

        var z = transform.position.z;

        var y1 = object_obj.transform.position;

        y1.z = z;

        object_obj.transform.position = y1;

        yield return new WaitForSeconds(0.1f);

        Destroy(transform.parent.gameObject);
    }
}
