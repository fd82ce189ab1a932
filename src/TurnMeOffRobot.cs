/*
 * Turns poofShoot off 0.7 seconds after it is found active, launching a new timer coroutine each
 * frame while it remains on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TurnMeOffRobot : MonoBehaviour
{
	public GameObject poofShoot;

	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if (poofShoot.active)
			{
			StartCoroutine(stopShooting());
			}
	}
	
	public virtual IEnumerator stopShooting()
	{
		yield return new WaitForSeconds(0.7f);
		poofShoot.SetActive(false);
	}
}
