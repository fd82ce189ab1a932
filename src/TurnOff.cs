/*
 * Destroys its own GameObject as soon as taptostart becomes inactive.
 */
using UnityEngine;

[System.Serializable]
public class TurnOff : MonoBehaviour
{
	public GameObject taptostart;

	public virtual void Update()
	{
	if (taptostart.active == false)
		{
		Destroy(gameObject);
		}
	}	
}
