/*
 * Spins the wheel around its local x axis at 1000 degrees per second while Controller.can_play is
 * true.
 */
using UnityEngine;

public class Player_Wheels : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Controller.can_play == true) transform.Rotate(Vector3.right * 1000 * Time.deltaTime);
    }
}
