/*
 * Spawns copies of the enemy at x 20 on a loop whose interval follows the saved MoveSpeed.
 * RandomNumberGenerator runs synchronously up to its first yield when started, so SpawnRate and
 * RandomPositionY are set before Spawn begins a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemySpawner : MonoBehaviour
{

	public GameObject enemy;
	public int RandomWait;
	private float RandomPositionY;
	private int kaki;
	private int SpawnRate;
	public int MinSpawnRate;
	public int MaxSpawnRate;
		
	public IEnumerator Start ()
	{
		MinSpawnRate = 5;
		MaxSpawnRate = 9;
		StartCoroutine (RandomNumberGenerator ());

		yield return new WaitForSeconds (1);
		StartCoroutine (Spawn ());

	}

	void Update ()
	{
		if (PlayerPrefs.GetInt ("MoveSpeed") > 6) {
			MinSpawnRate = 5;
			MaxSpawnRate = 9;
		}
		if (PlayerPrefs.GetInt ("MoveSpeed") > 8) {
			MinSpawnRate = 3;
			MaxSpawnRate = 7;
		}
		if (PlayerPrefs.GetInt ("MoveSpeed") > 10) {
			MinSpawnRate = 1;
			MaxSpawnRate = 5;
		}


	}
	
	public IEnumerator Spawn ()
	{
		while (true) {
			Vector3 position = new Vector3 (20, RandomPositionY, 0);
			Instantiate (enemy, position, Quaternion.identity);
			yield return new WaitForSeconds (SpawnRate);
		}
		
	}
	
	public IEnumerator RandomNumberGenerator ()
	{
		while (true) {
			// The int overload excludes the maximum, so limits of 5 and 9 give a wait of 5 to 8
			// seconds. New limits from Update apply only on this loop's next pass.
			SpawnRate = Random.Range (MinSpawnRate, MaxSpawnRate);
			RandomPositionY = Random.Range (7.99f, 7.43f);
			yield return new WaitForSeconds (RandomWait);
		}
		
	}
}
