/*
 * Activates Player half a second after tapToStart is deactivated, starting a new delayed
 * activation each frame while it stays off.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerEffectEngine : MonoBehaviour
{
	public float tapForce;
	public GameObject tapToStart;
	public GameObject Player;

	public PlayerEffectEngine()
	{
		tapForce = 0.4f;
	}
	
	public virtual void Update()
	{
		if (tapToStart.active == false)
		{
			StartCoroutine(ActiveThePlayer());
		}
	}
	
	public virtual IEnumerator ActiveThePlayer()
	{
		yield return new WaitForSeconds(0.5f);
		Player.SetActive(true);
	}
}
