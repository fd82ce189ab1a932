/*
 * Every frame schedules this object's destruction one second later.
 */
using UnityEngine;

[System.Serializable]
public class DestroyObject : MonoBehaviour {
	
	public virtual void Update () {
		
		Destroy(gameObject, 1);
	}
}
