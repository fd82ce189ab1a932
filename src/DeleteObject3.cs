/*
 * The object is destroyed four seconds after its first Update; every later frame starts another
 * such timer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DeleteObject3 : MonoBehaviour {
	
public virtual void Update () {
	    
		StartCoroutine(delete());
	}
	
public virtual IEnumerator delete ()
{	
	yield return new WaitForSeconds(4);
	    
		Destroy(gameObject);
		
	}
}
