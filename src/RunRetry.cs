/*
 * Shows retrybutton one second after this object awakes, through a coroutine started in Awake.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RunRetry : MonoBehaviour
{
	public GameObject retrybutton;

	public virtual void Awake()
	{
		StartCoroutine(runretry());
	}
	
	public virtual IEnumerator runretry()
	{
		yield return new WaitForSeconds(1);
		retrybutton.SetActive(true);
		}
}
