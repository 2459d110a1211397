/*
 * Spawn marker. On start it instantiates a random prefab from the first object_qty entries at its
 * own x and z, keeping the prefab's y. It then destroys its parent 0.1 seconds later, which
 * removes this marker too.
 */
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

        var object_position = object_obj.transform.position;

        object_position.x = transform.position.x;

        object_obj.transform.position = object_position;

        object_position = object_obj.transform.position;

        object_position.z = transform.position.z;

        object_obj.transform.position = object_position;

        yield return new WaitForSeconds(0.1f);

        Destroy(transform.parent.gameObject);
    }
}
