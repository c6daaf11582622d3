/*
 * Spawns enemies at one spawn point on a countdown timer. When spawning is enabled and the timer
 * reaches zero, it picks a random enemy roll and a random delay. It then spawns a zombie, possibly
 * also a demon, and restarts the timer.
 */
using UnityEngine;

public class RoundSystom : MonoBehaviour
{
	[System.Serializable]
	public class BetweensSpawnMaxMin
	{
		public float Max;
		public float Min;

	}
public BetweensSpawnMaxMin spawnBetweenTime;
	[System.Serializable]
	public class Enemys
	{
		public GameObject Zombie;
		public GameObject Demon;
	}
public bool canSpawn;
public float time;
public float spawnTime;
public int enemyToSpawn;
public Enemys enemys;
public GameObject SpawnPoint;
	void Update ()
	{
		if (canSpawn == true && time <= 0)
		{
			// Integer Range excludes its upper bound, so this is 2, 3 or 4. A roll of 2 or 3
			// spawns a zombie, and 4 spawns both.
			enemyToSpawn = Random.Range(2,5);
			spawnTime = Random.Range(spawnBetweenTime.Min,spawnBetweenTime.Max);
		if (enemyToSpawn <= 5)
		{
				Instantiate(enemys.Zombie,SpawnPoint.transform.position, Quaternion.identity);
			time = spawnTime;
		}
			if (enemyToSpawn >= 4)
			{
				Instantiate(enemys.Demon,SpawnPoint.transform.position, Quaternion.identity);
				time = spawnTime;
			}
		}
		time -= Time.deltaTime;
}
}
