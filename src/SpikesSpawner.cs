/*
 * Spawns enemy at x 20 and z -2.435557 every SpawnRate seconds, beginning 17 seconds after Start.
 * A separate loop picks SpawnRate from 15 to 29, and a whole-number y, every RandomWait seconds.
 * Each MoveSpeed threshold sets the same 15 and 30, so speed leaves the range unchanged.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpikesSpawner : MonoBehaviour
{

	public GameObject enemy;
	public int RandomWait;
	private int RandomPositionY;
	private int SpawnRate;
    public int MinSpawnRate;
    public int MaxSpawnRate;
	
	public virtual IEnumerator Start()
	{
		MinSpawnRate = 15;
		MaxSpawnRate = 30;
		StartCoroutine(RandomNumberGenerator());
		yield return new WaitForSeconds(17);
		StartCoroutine(Spawn());
	}
	
	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("MoveSpeed") > 6)
			{
			 MinSpawnRate = 15;
			 MaxSpawnRate = 30;
			}
		if (PlayerPrefs.GetInt("MoveSpeed") > 8)
			{
			 MinSpawnRate = 15;
			 MaxSpawnRate = 30;
			}
		if (PlayerPrefs.GetInt("MoveSpeed") > 10)
			{
			 MinSpawnRate = 15;
			 MaxSpawnRate = 30;
			}
	}
	
		
	public virtual IEnumerator Spawn()
	{
		while (true) {
        Vector3 position = new Vector3(20, RandomPositionY,-2.435557f);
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
        SpawnRate = Random.Range(MinSpawnRate, MaxSpawnRate);
		// The cast truncates toward zero, so y is an integer from -2 to 3: -2.5 becomes -2, and
		// 3.8 becomes 3.
		RandomPositionY = (int)Random.Range(-2.79251f, 3.830195f);
        yield return new WaitForSeconds(RandomWait);
        }
	}
	
}
