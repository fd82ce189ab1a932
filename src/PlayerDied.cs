/*
 * Watches the GameOver object, and once it is active, swaps to the shaking camera and shows the
 * poof effect. After 0.1 seconds it freezes the player's rigidbody, hides the poof, and
 * deactivates and moves thisobject.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerDied : MonoBehaviour
{
	public GameObject poofEffect;
	public GameObject GameOver;
	public GameObject playerRenderr;
	public GameObject thisobject;
	public GameObject playerrigidbody;
	public GameObject MainCamrea;
    public GameObject MainCamreaShake;

	public virtual void Update()
	{
	if (GameOver.active)
			{
			MainCamrea.SetActive(false);
			MainCamreaShake.SetActive(true);
	    	poofEffect.SetActive(true);
			StartCoroutine(deletePlayer());
			}
	}
	
	public virtual IEnumerator deletePlayer()
	{
		yield return new WaitForSeconds(0.1f);
		playerrigidbody.rigidbody.isKinematic = true;
		poofEffect.SetActive(false);
		thisobject.SetActive(false);
		thisobject.transform.position = new Vector3(28.66f,32.24644f,-11.96f);
	}
}
