/*
 * Switches poofShoot off 0.7 seconds after it is seen active, starting a timer coroutine on every
 * frame it stays on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TurnMeOffPlayer : MonoBehaviour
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
