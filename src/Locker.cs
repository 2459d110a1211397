/*
 * Lock overlay that destroys itself once Controller.level reaches its locker number from 1 to 4. A
 * locker value outside 1 to 4 never unlocks.
 */
using UnityEngine;

public class Locker : MonoBehaviour
{
    public int locker;

    public Locker()
    {
        locker = 1;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (locker == 1 && Controller.level >= 1) Destroy(gameObject);

        if (locker == 2 && Controller.level >= 2) Destroy(gameObject);

        if (locker == 3 && Controller.level >= 3) Destroy(gameObject);

        if (locker == 4 && Controller.level >= 4) Destroy(gameObject);
    }
}
