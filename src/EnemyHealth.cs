/*
 * Takes 2 health for each collision with an object named bullet(Clone), so the default of 4 falls
 * to 0 after two hits. Each hit turns the material red and changeColor turns it white again 0.2
 * seconds later. At zero health, Update starts Destroy, which switches the enemy to a kinematic
 * trigger, plays the death effect and then removes it.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

public class EnemyHealth : MonoBehaviour {
	public int HelathNumber;
	public GameObject DeathEffect;
	public GameObject Enemey4;
    public GameObject FullEnemy;
	public EnemyHealth () {
		HelathNumber = 4; 
	}   

	public void Start () {
	}
	public void Update () {
		if (HelathNumber<1)
			StartCoroutine(Destroy());
	}
	
	public void OnCollisionEnter (Collision coll) {
		if(coll.gameObject.name == "bullet(Clone)"){
			HelathNumber=HelathNumber-2;
			renderer.material.SetColor ("_Color", Color.red);	
			StartCoroutine(changecolor());
			}
		}
	public IEnumerator Destroy () {
		// Disabling this component stops Update from starting Destroy again each frame, while the
		// coroutine that is already running goes on.
		enabled = false;
		
	
		rigidbody.isKinematic = true;
		collider.isTrigger = true;
		Enemey4.renderer.enabled = false;
        DeathEffect.SetActive(true);
		yield return new WaitForSeconds (.1f);
        DeathEffect.SetActive(false);
        FullEnemy.SetActive(false);
		Destroy (gameObject);
	}

	public IEnumerator changecolor () {
        		yield return new WaitForSeconds (.2f);
        		gameObject.transform.renderer.material.color = Color.white ;
    	}
		}
