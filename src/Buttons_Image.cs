/*
 * Shows a tutorial image on the first two launches only, counting launches in PlayerPrefs, and
 * removes the image as soon as the left mouse button is held.
 */
using UnityEngine;

public class Buttons_Image : MonoBehaviour
{
    public int tutorial_already_shown;

    public virtual void Start()
    {
        tutorial_already_shown = PlayerPrefs.GetInt("tutorial_already_shown");

        if (tutorial_already_shown >= 2) Destroy(gameObject);

        // A missing key reads as 0, so the first run stores 1 and the second run stores 2; from
        // the third run the stored 2 destroys the image instead.
        if (tutorial_already_shown <= 1)
        {
            tutorial_already_shown += 1;

            PlayerPrefs.SetInt("tutorial_already_shown", tutorial_already_shown);
        }
    }

    public virtual void Update()
    {
        if (Input.GetMouseButton(0)) Destroy(gameObject);
    }
}
