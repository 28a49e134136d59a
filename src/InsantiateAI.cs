using UnityEngine;
using System.Collections;

public class InsantiateAI : MonoBehaviour {
	public  int TotalZombie;
	public  int DeadCount; 
	bool isSpawning;
	public  GameObject[] enemies;
	public GameObject[] points;
	public  float minTime = 5f;
	public  float maxTime = 15f;

	IEnumerator SpawnObject(int index, float seconds)
	{
		// wait for the number of seconds
		yield return new WaitForSeconds(seconds);

		// Create the enemy at a random spawn point, with that point's rotation
		int pointsIndex = Random.Range (0, points.Length);
		Instantiate(enemies[index], points[pointsIndex].transform.position, points[pointsIndex].transform.rotation);

		// Okay, we are no longer spawning
		isSpawning = false;
	}
		

	void Start () {
		TotalZombie = 0;
	}

	void Update () {
		if (!isSpawning)
		{
			// Spawning goes on only while TotalZombie is below DeadCount.
			if (TotalZombie >= DeadCount) {
				return;
			}
				// Counted when the spawn is scheduled, not when the enemy appears; isSpawning
				// keeps a single delayed spawn pending at a time.
				TotalZombie++;
			// We want to spawn
			isSpawning = true;
			// Get a random enemy
			int index = Random.Range(0, enemies.Length);
			StartCoroutine(SpawnObject(index, Random.Range(minTime, maxTime)));
		}
	}
}
