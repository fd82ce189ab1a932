/*
 * The object is destroyed ten seconds after its first Update; every later frame starts another
 * such timer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DeleteObject4 : MonoBehaviour {
	
public virtual void Update () {
	    
		StartCoroutine(delete());
	}
	
public virtual IEnumerator delete ()
{
	yield return new WaitForSeconds(10);
	    
		Destroy(gameObject);
		
	}
}
