/*
 * Turbo pickup that starts in one of three lanes. When a "player"-tagged collider enters, it sends
 * Turbo to the object named Player.
 */
using UnityEngine;

public class Speed : MonoBehaviour
{
    public GameObject player;
    public float x_position;

    public virtual void Start()
    {
        // The message later goes to the object found here, not to the collider that entered.
        player = GameObject.Find("Player");

        // The int range gives 1, 2 or 3, stored in a float, and the exact comparisons below still
        // match. The lane x becomes -6.7, 0 or 6.7.
        x_position = Random.Range(1, 4);

        if (x_position == 1)
        {
            var local_position = transform.localPosition;

            local_position.x = -6.7f;

            transform.localPosition = local_position;
        }

        if (x_position == 2)
        {
            var local_position = transform.localPosition;

            local_position.x = 0;

            transform.localPosition = local_position;
        }

        if (x_position == 3)
        {
            var local_position = transform.localPosition;

            local_position.x = 6.7f;

            transform.localPosition = local_position;
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "player") player.SendMessage("Turbo", SendMessageOptions.DontRequireReceiver);
    }
}
