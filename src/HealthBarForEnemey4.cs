/*
 * Gives an enemy four health points, and each collision with an object named "bullet(Clone)"
 * removes two, so two hits kill it. Each hit also tints it red for 0.2 seconds. At zero, Update
 * runs Destroy, which hides and freezes the enemy, shows poof and removes the object after 0.2
 * seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HealthBarForEnemey4 : MonoBehaviour
{
	public int HelathNumber;
    public GameObject DeathDead;
    public GameObject DeathDeadStay;
    public GameObject Enemey4;
    public GameObject FullEnemy;
    public GameObject poof;
    public GameObject uppercollider;

	public HealthBarForEnemey4()
	{
		HelathNumber = 4;
	}
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if (HelathNumber < 1)
			StartCoroutine(Destroy());
	}
	
	public virtual void OnCollisionEnter(Collision coll)
	{
		if (coll.gameObject.name == "bullet(Clone)")
			{
			HelathNumber -= 2;
			renderer.material.SetColor("_Color", Color.red);
			StartCoroutine(changecolor());
			}
	}
	
	public virtual IEnumerator Destroy()
	{
		// Disabling the component stops Update from starting Destroy again on later frames.
		enabled = false;
	        uppercollider.SendMessage ("destroycollider");
		collider.isTrigger = true;
		Enemey4.renderer.enabled = false;
		rigidbody.isKinematic = true;
		poof.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		Destroy (gameObject);
	}
	
	public virtual IEnumerator changecolor()
	{
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.color = Color.white;
	}
	
	public virtual IEnumerator destroypoof()
	{
		yield return new WaitForSeconds(0.1f);
		poof.SetActive(false);
	}
}
