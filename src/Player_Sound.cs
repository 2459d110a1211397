/*
 * Each frame sets the engine audio pitch from the parent CharacterController's speed; for example,
 * 100 units/s gives a pitch of 1.4.
 */
using UnityEngine;

public class Player_Sound : MonoBehaviour
{
    public float speed;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        speed = transform.parent.GetComponent<CharacterController>().velocity.magnitude;

        GetComponent<AudioSource>().pitch = speed * 0.014f;
    }
}
