/*
 * Two endless coroutines share SpawnRate and RandomPositionY. Spawn places a Coins copy at x 20
 * and z 7.1138 and waits SpawnRate seconds before the next one. RandomNumberGenerator rerolls both
 * values every RandomWait seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CoinsSpawner2 : MonoBehaviour {

	public GameObject Coins;
	public int RandomWait;
	int RandomPositionY;
	int SpawnRate;
	 public int MinRate;
	 public int MaxRate;
	 
	public virtual IEnumerator Start () {
	
		MinRate = 3;
		MaxRate = 7;
	    
		StartCoroutine(RandomNumberGenerator());
		
		yield return new WaitForSeconds(0.0000001f);
		
		StartCoroutine(Spawn());
	}
	
	public virtual void Update () {
		
	}
	
	 public virtual IEnumerator Spawn () {
    
   
        while(true)
        {
         
            Vector3 position = new Vector3(20, RandomPositionY, 7.1138f);
            
            Instantiate(Coins, position, Quaternion.identity);
            yield return new WaitForSeconds(SpawnRate);
        }
    }
	
	
		 public virtual IEnumerator RandomNumberGenerator () {
    
   
        while(true)
        {
         
            // The integer Range leaves out MaxRate, so with 3 and 7 the wait between spawns is 3
            // to 6 seconds.
            SpawnRate  = Random.Range(MinRate, MaxRate);
			// The cast to int cuts toward zero, so the heights only come out as whole numbers from
			// -4 to 1.
			RandomPositionY = (int)Random.Range(-4.559422f, 1.419548f);
        
            yield return new WaitForSeconds(RandomWait);
        }
    }
}
