/*
 * One impulse pushes the object along +x when it wakes; it is then destroyed on any collision or
 * after 0.8 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BulletShotScript : MonoBehaviour {
	public virtual IEnumerator  Start () {
	    yield return new WaitForSeconds(0.8f);
	    Destroy(gameObject);
	}

	public virtual void  Awake () {
	    rigidbody.AddForce(40, 0, 0, ForceMode.Impulse);
	}

	public virtual void  OnCollisionEnter ( Collision coll ) {
        Destroy(gameObject);
	}
}
