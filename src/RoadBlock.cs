/*
 * Trigger on a road block. When a collider tagged "challenger" enters, it picks one of three
 * configured free lanes at random and sends the matching Lane_01 to Lane_05 message to that
 * collider.
 */
using UnityEngine;

public class RoadBlock : MonoBehaviour
{
    /// <summary>
    /// Each option holds a lane number from 1 to 5; any other value means that pick sends nothing.
    /// </summary>
    public int free_lane_option_01;
    public int free_lane_option_02;
    public int free_lane_option_03;
    /// <summary>
    /// Holds the latest roll. The constructor's 1 is replaced on every challenger entry.
    /// </summary>
    public int random;

    public RoadBlock()
    {
        random = 1;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "challenger")
        {
            // The int overload excludes the maximum, so random is 1, 2 or 3 with equal odds. For
            // example, 2 uses free_lane_option_02.
            random = Random.Range(1, 4);

            // Exactly one of the three blocks below matches the roll, so each entry sends at most
            // one lane message.
            if (random == 1)
            {
                if (free_lane_option_01 == 1) other.SendMessage("Lane_01", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_01 == 2) other.SendMessage("Lane_02", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_01 == 3) other.SendMessage("Lane_03", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_01 == 4) other.SendMessage("Lane_04", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_01 == 5) other.SendMessage("Lane_05", SendMessageOptions.DontRequireReceiver);
            }

            if (random == 2)
            {
                if (free_lane_option_02 == 1) other.SendMessage("Lane_01", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_02 == 2) other.SendMessage("Lane_02", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_02 == 3) other.SendMessage("Lane_03", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_02 == 4) other.SendMessage("Lane_04", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_02 == 5) other.SendMessage("Lane_05", SendMessageOptions.DontRequireReceiver);
            }

            if (random == 3)
            {
                if (free_lane_option_03 == 1) other.SendMessage("Lane_01", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_03 == 2) other.SendMessage("Lane_02", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_03 == 3) other.SendMessage("Lane_03", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_03 == 4) other.SendMessage("Lane_04", SendMessageOptions.DontRequireReceiver);

                if (free_lane_option_03 == 5) other.SendMessage("Lane_05", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
