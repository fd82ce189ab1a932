/*
 * When an object named CoinsCollider enters the trigger, this plays the pickup sound, asks
 * effectTransform for an effect and messages CoinsNumber to add a coin.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CoinsOnCollosion : MonoBehaviour
	{
	public AudioClip CoinPickUpAudio;
	public GameObject effectTransform;
	public GameObject CoinsNumber;
	public virtual void Start ()
		{
		}
		public virtual void Update ()
			{
			}
	
		public virtual void OnTriggerEnter (Collider other)
			{
			if(other.gameObject.name == "CoinsCollider")
			{
				audio.PlayOneShot(CoinPickUpAudio);
				effectTransform.SendMessage("createdeffect");
				StartCoroutine(boxcolliiderandsprite());
			}
		}
		
		public virtual IEnumerator boxcolliiderandsprite ()
		{
			
			CoinsNumber.SendMessage("AddNuMBER");
			// The object is hidden at once but destroyed 0.6 seconds later, so the one-shot sound
			// on its AudioSource can play out.
			renderer.enabled = false;
		yield return new WaitForSeconds(0.6f);
	    Destroy(gameObject);
		
		
		}
	
	}
