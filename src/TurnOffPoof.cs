/*
 * Hides poofShoot half a second after it becomes active, with a coroutine started on each frame it
 * is on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TurnOffPoof : MonoBehaviour
{
	public GameObject poofShoot;
	
	public virtual void Update()
	{
	if (poofShoot.active)
		{
		StartCoroutine(waitandkill());
		}
	}
	
	public virtual IEnumerator waitandkill()
	{
	yield return new WaitForSeconds(0.5f);
	poofShoot.SetActive(false);
	}
}
