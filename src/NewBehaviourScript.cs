using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// Tints this object's material red once, when the component starts.
		renderer.material.SetColor ("_Color", Color.red);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
