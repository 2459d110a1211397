/*
 * When a collider tagged "vehicle" enters, it sends Reduce_Speed to this object's root, which
 * Vehicles_Parent handles.
 */
using UnityEngine;

public class Detector_Front : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "vehicle")
            transform.root.SendMessage("Reduce_Speed", SendMessageOptions.DontRequireReceiver);
    }
}
