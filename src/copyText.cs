/*
 * Each frame, copies the parent's TextMesh text into this object's TextMesh.
 */
using UnityEngine;

[System.Serializable]
public class copyText : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		GetComponent<TextMesh>().text = transform.parent.GetComponent<TextMesh>().text;
	}
}
