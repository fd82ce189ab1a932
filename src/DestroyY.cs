/*
 * Each frame, the object is destroyed once its y drops below outOfScreen.
 */
using UnityEngine;

[System.Serializable]
public class DestroyY : MonoBehaviour {
	
	public float outOfScreen;
	
	public virtual void Update () {
		
		if(gameObject.transform.position.y < outOfScreen)
		{
			Destroy(gameObject);
		}
		
		
	}
}
