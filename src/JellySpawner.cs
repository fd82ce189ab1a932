/*
 * Spawns copies of enemy at x 18.27 with a randomized y, spaced SpawnRate seconds apart. One loop
 * rerolls SpawnRate and y every RandomWait seconds. Spawn starts ten seconds later and reads
 * whatever values are current. Update narrows the wait range as the stored "MoveSpeed" rises.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class JellySpawner : MonoBehaviour
{

	public GameObject enemy;
	public int RandomWait;
	private float RandomPositionY;
	private int SpawnRate;
    public int MinSpawnRate;
    public int MaxSpawnRate;
	
	public virtual IEnumerator Start()
	{
		MinSpawnRate = 6;
		MaxSpawnRate = 11;
		StartCoroutine(RandomNumberGenerator());
		yield return new WaitForSeconds(10);
		StartCoroutine(Spawn());
	}
	
	public virtual void Update()
	{
		// The checks run in order, so the highest matching threshold wins: MoveSpeed 9 sets 5 and
		// 9, and 12 sets 4 and 8. Below 7, the Start values stay.
		if (PlayerPrefs.GetInt("MoveSpeed") > 6)
			{
			 MinSpawnRate = 6;
			 MaxSpawnRate = 10;
			}
		if (PlayerPrefs.GetInt("MoveSpeed") > 8)
			{
			 MinSpawnRate = 5;
			 MaxSpawnRate = 9;
			}
		if (PlayerPrefs.GetInt("MoveSpeed") > 10)
			{
			 MinSpawnRate = 4;
			 MaxSpawnRate = 8;
			}
	}
	
	public virtual IEnumerator Spawn()
	{
		while (true) {
        Vector3 position = new Vector3(18.27f, RandomPositionY, -0.01172078f);
        Instantiate(
            enemy, 
            position , 
            Quaternion.identity);
            yield return new WaitForSeconds(SpawnRate);
        }
	}
	
	public virtual IEnumerator RandomNumberGenerator()
	{
		while (true) {
        // Max is exclusive: 6 and 11 give waits of 6–10 s.
        SpawnRate = Random.Range(MinSpawnRate, MaxSpawnRate);
		RandomPositionY = Random.Range(7.99f, 7.43f);
        yield return new WaitForSeconds(RandomWait);
        }
	}
	
}
