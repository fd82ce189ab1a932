/*
 * Spawns copies of enemy at x 15.32 with a random y, spaced SpawnRate seconds apart.
 * RandomNumberGenerator rerolls SpawnRate and y every RandomWait seconds. Spawn starts ten seconds
 * after Start and uses the latest values. Update tightens the wait range as the stored "MoveSpeed"
 * increases.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpikeEnemeySpanwer : MonoBehaviour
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
		// Later checks overwrite earlier ones, so MoveSpeed 11 passes all three and ends at 4 and
		// 8.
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
        Vector3 position = new Vector3(15.32f, RandomPositionY, -0.01172078f);
        Instantiate(
            enemy, 
            position , 
            Quaternion.identity);
            // SpawnRate is an int, so every wait is a whole number of seconds.
            yield return new WaitForSeconds(SpawnRate);
        }
	}
	
	public virtual IEnumerator RandomNumberGenerator()
	{
		while (true) {
        // The exclusive int max means 4 and 8 give 4–7 s waits.
        SpawnRate = Random.Range(MinSpawnRate, MaxSpawnRate);
		RandomPositionY = Random.Range(7.99f, 7.43f);
        yield return new WaitForSeconds(RandomWait);
        }
	}
	
}
