/*
 * Holds inspector references and values only; Start and Update are empty, so it does nothing at
 * runtime.
 */
using UnityEngine;

[System.Serializable]
public class LowerColliderScript : MonoBehaviour
{
	public GameObject Player;
	public GameObject PlayerEngine;
	public int number;
	public float DistanceY;
	public float DistanceX;
	public float DistanceZ;
	public bool isgrounded;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}

}
