/*
 * Turns the object 182.23 degrees about its y axis, once, in Awake.
 */
using UnityEngine;

[System.Serializable]
public class RotateGroundSpawn : MonoBehaviour
{
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void Awake()
	{
		transform.Rotate(0, 182.23f, 0);
	}
	
}
