/*
 * Spawns ground pieces in an endless loop at a random position and delay, picking one of five
 * prefabs from a number rerolled every second. Start launches the number generator first and
 * delays the other two coroutines, so position and delay are set before the first spawn. Update
 * narrows the delay range as the stored MoveSpeed rises.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GroundSpawnScript : MonoBehaviour
{
    public GameObject Ground1;
    public GameObject Ground2;
    public GameObject Ground3;
    public GameObject Ground4;
    public GameObject Ground5Long;

    public int RandomWait;
    private int WhatGround;
    private float SpawnRate;
    private int RandomPositionX;
    private int RandomPositionY;
    public int SpawnRateMin;
    public int SpawnRateMax;

    public IEnumerator Start()
    {

        SpawnRateMin = 3;
        // Integer Random.Range excludes the max, so 3 and 4 always give a 3-second delay.
        SpawnRateMax = 4;
        StartCoroutine(RandomNumbersGenerator());
        yield return new WaitForSeconds(0.0000001f);
        StartCoroutine(RandomGround());
        yield return new WaitForSeconds(0.0000001f);
        StartCoroutine(Spawn());
    }

    public void Update()
    {
        if (PlayerPrefs.GetInt("MoveSpeed") > 6)
        {
            SpawnRateMin = 2;
            SpawnRateMax = 4;
        }

        if (PlayerPrefs.GetInt("MoveSpeed") > 8)
        {
            SpawnRateMin = 2;
            SpawnRateMax = 4;
        }

        if (PlayerPrefs.GetInt("MoveSpeed") > 10)
        {
            // MoveSpeed 7 to 10 gives a delay of 2 or 3 seconds, and above 10 gives 1 or 2. The
            // middle check repeats the values of the first.
            SpawnRateMin = 1;
            SpawnRateMax = 3;
        }
    }

    public IEnumerator Spawn()
    {
        while (true)
        {
            // WhatGround runs from 1 to 16: 1 to 5 picks Ground1, 6 to 7 Ground2, 8 to 9 Ground3,
            // 10 to 11 Ground4, and 12 to 16 Ground5Long, so each value spawns exactly one piece.
            if (WhatGround < 5 || WhatGround == 5)
            {
                Vector3 position1 = new Vector3(RandomPositionX, RandomPositionY, 0);
                Instantiate(Ground1, position1, Quaternion.identity);
            }

            if (WhatGround > 5 && WhatGround < 8)
            {
                Vector3 position2 = new Vector3(RandomPositionX, RandomPositionY, 0);
                Instantiate(Ground2, position2, Quaternion.identity);
            }

            if (WhatGround > 7 && WhatGround < 10)
            {
                Vector3 position3 = new Vector3(RandomPositionX, RandomPositionY, 0);
                Instantiate(Ground3, position3, Quaternion.identity);
            }

            if (WhatGround > 9 && WhatGround < 12)
            {
                Vector3 position4 = new Vector3(RandomPositionX, RandomPositionY, 0);
                Instantiate(Ground4, position4, Quaternion.identity);
            }

            if (WhatGround > 11 && WhatGround < 17)
            {
                Vector3 position5 = new Vector3(RandomPositionX, RandomPositionY, 0);
                Instantiate(Ground5Long, position5, Quaternion.identity);
            }

            yield return new WaitForSeconds(SpawnRate);
        }
    }

    public IEnumerator RandomNumbersGenerator()
    {
        while (true)
        {
            // The cast truncates toward zero, so heights run from -5 to 0.
            RandomPositionY = (int)Random.Range(-5.518828f, -0.9105978f);
            // X runs from 29 to 37, since the integer max is excluded.
            RandomPositionX = Random.Range(29, 38);
            SpawnRate = Random.Range(SpawnRateMin, SpawnRateMax); // Spawn rate for the ground.
            yield return new WaitForSeconds(RandomWait);
        }
    }

    public IEnumerator RandomGround()
    {
        while (true)
        {
            // This is rerolled each second on its own timer, so one value can serve several spawns
            // or change between them unused.
            WhatGround = Random.Range(1, 17); // Choses the ground that will be spawned.
            yield return new WaitForSeconds(1);
        }
    }
}
