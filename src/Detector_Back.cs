/*
 * Trigger zone that sends Crash to a collider tagged "player" on entry and again on every physics
 * step it stays inside, so the message repeats while they overlap.
 */
using UnityEngine;

public class Detector_Back : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "player") other.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (other.transform.tag == "player") other.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
    }
}
