/*
 * Counts time down every frame and, while Spawn is set, spawns a zombie at SpawnPoint on reaching
 * zero, then restarts from a fresh 5–9 second interval.
 */
using UnityEngine;

[System.Serializable]
public class ZombieSpawn : MonoBehaviour {

	public Transform Zombie;
	public GameObject SpawnPoint;
	public float SpawnTime;
	public float time;
	public bool Spawn;
	
	public void Awake () {

		time = SpawnTime;
	}

	public void Update () {

		SpawnTime = Random.Range(5, 10);

		if(  Spawn == true && time <= 0  ){

    		Instantiate(Zombie, SpawnPoint.transform.position, Quaternion.identity);
    		time = SpawnTime;
    	} 

    	time -= Time.deltaTime;
		
	}

	
}
