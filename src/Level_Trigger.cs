/*
 * Extends the track. When an object tagged player enters this trigger, a random level prefab is
 * spawned distance units further along z than this trigger's parent.
 */
using UnityEngine;

public class Level_Trigger : MonoBehaviour {
	public GameObject[] level;
	public int level_qty=1;
	public float distance;
	
	public GameObject player;
	
	void Start () {
		transform.parent.transform.name = "level";
		player = GameObject.Find ("Player");
	}
	
	public void OnTriggerEnter(Collider other) {
		
		if (other.transform.tag == "player") {
			
			// Random.Range with ints excludes the maximum, so a level_qty of 3 picks index 0, 1 or
			// 2.
			GameObject level_obj = Instantiate(level[Random.Range (0,level_qty)]);
			
			level_obj.transform.position = new Vector3 (level_obj.transform.position.x,level_obj.transform.position.y,transform.parent.transform.position.z + distance);
			level_obj.name = "level";
		}
	}
	
}
