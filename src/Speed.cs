using UnityEngine;

public class Speed : MonoBehaviour
{
    public GameObject player;
    public float x_position;

    public virtual void Start()
    {
        player = GameObject.Find("Player");

        // The int overload of Range returns 1, 2 or 3, picking the left, centre or right lane at x
        // −6.7, 0 or 6.7.
        x_position = Random.Range(1, 4);

        if (x_position == 1)
        {
            var x = -6.7f;

            var y = transform.localPosition;

            y.x = x;

            transform.localPosition = y;
        }

        if (x_position == 2)
        {
            var x1 = 0;

            var y1 = transform.localPosition;

            y1.x = x1;

            transform.localPosition = y1;
        }

        if (x_position == 3)
        {
            var x2 = 6.7f;

            var y2 = transform.localPosition;

            y2.x = x2;

            transform.localPosition = y2;
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Sends Turbo to the cached Player object, not to the collider that touched the pickup.
        if (other.transform.tag == "player") player.SendMessage("Turbo", SendMessageOptions.DontRequireReceiver);
    }
}
