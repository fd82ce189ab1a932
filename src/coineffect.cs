/*
 * createdeffect spawns an unrotated copy of GetEffect at this object's position each time it is
 * called.
 */
using UnityEngine;

[System.Serializable]
public class coineffect : MonoBehaviour
{
	public Transform GetEffect;

	public virtual void Update()
	{
	}
	
	public virtual void createdeffect()
	{
		Instantiate(
			GetEffect, 
			transform.position, 
			Quaternion.identity
			);
	}
}
