/*
 * Level-select screen. On start it asks the object named "Ads" to Show. Each of the four level
 * buttons stores its number in the shared Controller.level, plays a click through
 * "Audio_Controller" and instantiates the next prefab. Back plays the click and destroys this
 * canvas.
 */
using UnityEngine;

public class Canvas_City : MonoBehaviour
{
    public GameObject back;
    public GameObject next;

    public virtual void Start()
    {
        // GameObject.Find returns null when no active object has this name; DontRequireReceiver
        // only covers a found object that lacks a Show method.
        GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// The level is stored before next is instantiated, so anything the new object creates that
    /// reads Controller.level already sees the choice.
    /// </summary>
    public virtual void Button_01()
    {
        Controller.level = 1;

        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

        GameObject.Instantiate(next);
    }

    public virtual void Button_02()
    {
        Controller.level = 2;

        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

        GameObject.Instantiate(next);
    }

    public virtual void Button_03()
    {
        Controller.level = 3;

        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

        GameObject.Instantiate(next);
    }

    public virtual void Button_04()
    {
        Controller.level = 4;

        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

        GameObject.Instantiate(next);
    }

    public virtual void Back()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

        Destroy(gameObject);
    }
}
