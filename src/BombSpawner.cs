/*
 * Spawns a random prefab from bomb at this object's position and rotation, repeating at an
 * interval picked once in Start.
 */
using UnityEngine;

public class BombSpawner : MonoBehaviour {

	private float spawnTime;
	public GameObject[] bomb;
	private float spawnDelay = .1F;

	void Start () {
		spawnTime = Random.Range(1f, 5f);	
		InvokeRepeating("bombSpawn", spawnDelay, spawnTime);
	}

	void bombSpawn(){
		int bombSpawnIndex = Random.Range(0,bomb.Length);
		Instantiate(bomb[bombSpawnIndex], transform.position, transform.rotation);
	}

}
