/*
 * Start-of-race coroutine. It spawns the go prefab, sets Controller.can_play one second later,
 * removes the go clone, and destroys its own object four seconds after that.
 */
using UnityEngine;
using System.Collections;

public class CountDown : MonoBehaviour
{
    public GameObject three;
    public GameObject two;
    public GameObject one;
    public GameObject go;
    public GameObject buttons;

    public virtual IEnumerator Start()
    {
        var go_clone = GameObject.Instantiate(go);

        yield return new WaitForSeconds(0.6f);


        yield return new WaitForSeconds(0.4f);

        // Reached 0.6 + 0.4 = 1 second after start.
        Controller.can_play = true;

        Destroy(go_clone.gameObject);

        yield return new WaitForSeconds(4);

        Destroy(gameObject);
    }

    public virtual void Update()
    {
    }
}
