/*
 * Each frame, while MoveSpeed is below 8, this may switch on three spawners. A MoveSpeed of
 * exactly 8 or 12 calls nothing.
 */
using UnityEngine;

[System.Serializable]
public class SpawnerManager : MonoBehaviour
{

	public GameObject TapToStart;
	public GameObject SpawnerTIME2;
	public GameObject SpawnerTIME5;
	public GameObject SpawnerTIME6;
	public GameObject SpawnerTIME8GRASS;

	void Update ()
	{

		if (PlayerPrefs.GetInt ("MoveSpeed") < 8)
			SpawnerSpeed8 ();

		if (PlayerPrefs.GetInt ("MoveSpeed") > 8 && PlayerPrefs.GetInt ("MoveSpeed") < 12)
			SpawnerSpeed12 ();
		if (PlayerPrefs.GetInt ("MoveSpeed") > 12)
			SpawnerSpeed13 ();
			


	}
	
	public void SpawnerSpeed8 ()
	{
		// Random.Range(1, 100) yields 1 to 99, so 49 of the 99 values pass. Nothing here turns
		// these spawners off again.
		if (Random.Range (1, 100) > 50) {
			SpawnerTIME2.SetActive (true);
			SpawnerTIME5.SetActive (true);
			SpawnerTIME6.SetActive (true);
			
		}



		
	}
	
	public void SpawnerSpeed12 ()
	{

	}

	
	public void SpawnerSpeed13 ()
	{

	}
}
