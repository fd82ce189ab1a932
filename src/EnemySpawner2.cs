/*
 * Spawns enemies at x 18.23 in an endless loop, starting five seconds after Start. A second
 * coroutine rerolls the delay and height every RandomWait seconds, and Update narrows the delay
 * range as the stored MoveSpeed rises.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemySpawner2 : MonoBehaviour
{
    public GameObject enemy;
    public int RandomWait;

    private int RandomPositionY;
    private int SpawnRate;
    public int SpawnRateMin;
    public int SpawnRateMax;

    public IEnumerator Start()
    {
        SpawnRateMin = 5;
        SpawnRateMax = 9;
        StartCoroutine(RandomNumberGenerator());
        yield return new WaitForSeconds(5);
        StartCoroutine(Spawn());
    }

    public void Update()
    {
        if (PlayerPrefs.GetInt("MoveSpeed") > 6)
        {
            SpawnRateMin = 5;
            SpawnRateMax = 9;
        }

        if (PlayerPrefs.GetInt("MoveSpeed") > 8)
        {
            SpawnRateMin = 3;
            SpawnRateMax = 7;
        }

        // Later checks override earlier ones: MoveSpeed 9 or 10 gives 3 to 7, and above 10 gives 1
        // to 5. At 6 or below, the Start values stay.
        if (PlayerPrefs.GetInt("MoveSpeed") > 10)
        {
            SpawnRateMin = 1;
            SpawnRateMax = 5;
        }
    }

    public IEnumerator Spawn()
    {
        while (true)
        {
            Vector3 position = new Vector3(18.23f, RandomPositionY, 0);
            Instantiate(enemy, position, Quaternion.identity);
            yield return new WaitForSeconds(SpawnRate);
        }
    }

    public IEnumerator RandomNumberGenerator()
    {
        while (true)
        {
            // Integer Random.Range excludes the max, so 5 and 9 give a delay of 5 to 8 seconds.
            SpawnRate = Random.Range(SpawnRateMin, SpawnRateMax);
            RandomPositionY = (int)Random.Range(3.5f, 2.36f);
            yield return new WaitForSeconds(RandomWait);
        }
    }
}
