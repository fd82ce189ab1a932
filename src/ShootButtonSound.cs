/*
 * Holds a raycast pair and a gun clip, but OnMouseUp is empty, so clicks have no effect.
 */
using UnityEngine;

[System.Serializable]
public class ShootButtonSound : MonoBehaviour
{
	private Ray ray;
    private RaycastHit rayCastHit;
	public AudioClip GunShoot;
	
	public virtual void OnMouseUp()
	{
	}
}
