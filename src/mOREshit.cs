/*
 * A click moves showwhatplayer to the fixed position 3.58, 0.6, -11.96.
 */
using UnityEngine;

[System.Serializable]
public class mOREshit : MonoBehaviour
{
	public GameObject showwhatplayer;

	public virtual void OnMouseUp()
	{
		showwhatplayer.transform.position = new Vector3(3.58f, 0.6f, -11.96f);
	}
}
