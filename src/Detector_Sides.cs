/*
 * Sends Score_Small to the first "player"-tagged collider that enters. After that, score_sent
 * blocks any repeat for the rest of this object's lifetime.
 */
using UnityEngine;

public class Detector_Sides : MonoBehaviour
{
    public bool score_sent;

    public virtual void Start()
    {
        score_sent = false;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "player" && score_sent == false)
        {
            score_sent = true;

            other.SendMessage("Score_Small", SendMessageOptions.DontRequireReceiver);
        }
    }
}
