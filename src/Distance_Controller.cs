/*
 * Adds up the distance travelled in a shared static and shows it as a whole number in a UI Text
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Distance_Controller : MonoBehaviour
{
    public static float distance;
    public GameObject player;
    public bool shade;

    public virtual void Start()
    {
        // The two score-table canvases keep the finished run's distance; any other instance resets
        // it to 0.
        if (transform.root.name != "Canvas_ScoreTable_Next(Clone)" &&
            transform.root.name != "Canvas_ScoreTable_Restart(Clone)") distance = 0;
    }

    public virtual void Update()
    {
        if (player == null) player = GameObject.Find("Player");

        if (Controller.can_play == true)
            distance += player.GetComponent<Rigidbody>().velocity.magnitude * Time.deltaTime / 8;

        GetComponent<Text>().text = distance.ToString("f0");
    }
}
