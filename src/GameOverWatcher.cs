/*
 * Once the gameover object is active, thisObject is hidden 0.2 seconds later; a new delay
 * coroutine starts every frame meanwhile.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameOverWatcher : MonoBehaviour {

	public GameObject gameover;
	public GameObject thisObject;
	
	public virtual void Update () {
	
		if(gameover.active)
		{
				StartCoroutine(deleteplayer());
		
		};
	}
	
	public virtual IEnumerator deleteplayer ()
	{
		yield return new WaitForSeconds(0.2f);
		thisObject.SetActive(false);
		
		}
}
