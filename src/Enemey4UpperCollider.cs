/*
 * Acts as the stomp hitbox on an enemy, kept 0.9 units above the Enemey4 body each frame. When the
 * player touches it, it plays a hit sound, shows the death effect and sends destroypoof to the
 * health object. Its Destroy coroutine hides the body, flashes the effect for 0.1 seconds, then
 * deactivates the whole enemy and removes this object.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

public class Enemey4UpperCollider : MonoBehaviour {
	public int HelathNumber;
	public GameObject DeathEffect;
	public GameObject Enemey4;
    public GameObject FullEnemy;
    public AudioClip HIT;
	public GameObject uppercollider;
	public GameObject helathscript;
	public Enemey4UpperCollider () {
		// Sets the default health before Unity applies values set in the inspector.
		HelathNumber = 4; 
	}   
	public void Start () {
	}
	public void Update () {
		Vector3 position = transform.position;
    	position.y = Enemey4.transform.position.y+0.9f;
		transform.position = position;
		if (HelathNumber<1)
			StartCoroutine(Destroy());
	}
	
	public void OnCollisionEnter (Collision coll) {
		if(coll.gameObject.name == "Player"){
			StartCoroutine(Destroy());
			uppercollider.SetActive(false);
		   audio.PlayOneShot(HIT);
			HelathNumber = 0;
			print ("sdsdgsdgdfgsdfg");
			DeathEffect.SetActive(true);
			helathscript.SendMessage ("destroypoof");

			}
		}
	public IEnumerator Destroy () {
		print("berar");
	
	
		collider.isTrigger = true;
		// Hides only the body's renderer, so the death effect still shows during the two
		// 0.1-second waits.
		Enemey4.renderer.enabled = false;
        DeathEffect.SetActive(true);
		yield return new WaitForSeconds (.1f);
        DeathEffect.SetActive(false);
        yield return new WaitForSeconds (.1f);
        FullEnemy.SetActive(false);
		Destroy (gameObject);
	}

	public void destroycollider(){
uppercollider.SetActive(false);
	}
	
}
