/*
 * Spawner that moves ahead of the player and drops a random road block each time the player covers
 * another 120 units of z. Update keeps the spawner heading toward a point 300 units ahead of the
 * player and schedules spawns. Create then picks one of four lane x positions and instantiates a
 * prefab there. The Start coroutine widens the prefab pool every 10 seconds.
 */
using UnityEngine;
using System.Collections;

public class RoadBlock_Creator : MonoBehaviour
{
    public GameObject player;
    /// <summary>
    /// Prefab pool. Create picks only from the first object_qty entries, so the array needs at
    /// least 12 entries once Start has run for 40 seconds.
    /// </summary>
    public GameObject[] @object;
    public int object_qty;
    public bool created;
    public float distance_actual;
    private float distance_to_create;
    public float speed;
    public float position_01;
    public float position_02;
    public float position_03;
    public float position_04;

    public RoadBlock_Creator()
    {
        object_qty = 1;
        // With this value, the first spawn comes once the player's z passes 80.
        distance_to_create = 80;
    }

    public virtual IEnumerator Start()
    {
        // object_qty grows to 4, 6, 8, 10 and 12 at 0, 10, 20, 30 and 40 seconds.
        distance_actual = 250;
        object_qty = 4;
        yield return new WaitForSeconds(10);
        object_qty = 6;
        yield return new WaitForSeconds(10);
        object_qty = 8;
        yield return new WaitForSeconds(10);
        object_qty = 10;
        yield return new WaitForSeconds(10);
        object_qty = 12;
    }

    public virtual void Update()
    {
        if (player == null) player = GameObject.Find("Player");

        // Below the point 300 units ahead of the player, the spawner moves forward at 200 units/s.
        // Past that point its speed becomes 0. Exactly on the point, speed keeps its last value.
        if (!(transform.position.z >= player.transform.position.z + 300)) speed = 200;

        if (!(transform.position.z <= player.transform.position.z + 300)) speed = 0;

        transform.Translate(0, 0, speed * Time.deltaTime);

        distance_actual = player.transform.position.z;

        if (!(distance_actual <= distance_to_create))
        {
            // A range with equal bounds returns 120, so a player at z 85 sets the next spawn at
            // 205.
            distance_to_create = distance_actual + Random.Range(120f, 120f);

            Create();
        }
    }

    public virtual void Create()
    {
        // Before Controller.can_play is set, the schedule still advances in Update but nothing
        // spawns.
        if (Controller.can_play == true)
        {
            // The int range gives 1 to 4. The chosen lane moves the spawner's own x, which the new
            // block then copies.
            var create_lane = Random.Range(1, 5);

            if (create_lane == 1)
            {
                var position = transform.position;

                position.x = position_01;

                transform.position = position;
            }

            if (create_lane == 2)
            {
                var position = transform.position;

                position.x = position_02;

                transform.position = position;
            }

            if (create_lane == 3)
            {
                var position = transform.position;

                position.x = position_03;

                transform.position = position;
            }

            if (create_lane == 4)
            {
                var position = transform.position;

                position.x = position_04;

                transform.position = position;
            }

            // The new block keeps its prefab y but takes the spawner's x and z.
            var object_create = GameObject.Instantiate(@object[Random.Range(0, object_qty)]);

            var object_position = object_create.transform.position;

            object_position.x = transform.position.x;

            object_create.transform.position = object_position;

            object_position = object_create.transform.position;

            object_position.z = transform.position.z;

            object_create.transform.position = object_position;
        }
    }
}
