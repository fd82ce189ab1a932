/*
 * The saved Robot flag is set to 0 every frame, and the object destroys itself after half a
 * second.
 */
using UnityEngine;

[System.Serializable]
public class ResetRobotFlag : MonoBehaviour {
	
	public virtual void Update () {
		PlayerPrefs.SetInt("Robot", 0);
		Destroy(gameObject, 0.5f);
	}
}
