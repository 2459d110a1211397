/*
 * Press and release handlers that switch the shared static Player.turbo and Player.braking flags
 * on and off, in matching pairs.
 */
using UnityEngine;

public class Buttons : MonoBehaviour
{
    public int tutorial_already_shown;

    public virtual void Accelerate()
    {
        Player.turbo = true;
    }

    public virtual void Accelerate_Stop()
    {
        Player.turbo = false;
    }

    public virtual void Brake()
    {
        Player.braking = true;
    }

    public virtual void Brake_Stop()
    {
        Player.braking = false;
    }
}
