/*
 * Kills an enemy when the player touches this collider: it plays a hit sound and zeroes health,
 * and the next Update shows the death sprite and removes the enemy after 0.4 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemeyUpperCollider : MonoBehaviour
{
    public int HelathNumber = 4;
    public GameObject DeathSprite;
    public GameObject FullEnemy;
    public GameObject RegularSprite;
    public AudioClip HIT;

    // Use this for initialization
    public void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {

        if (HelathNumber < 1)
        {
            DeathSprite.SetActive(true);
            RegularSprite.SetActive(false);
            StartCoroutine(Destroy());
            // Disabling the component stops Update, so the Destroy coroutine starts only once,
            // while coroutines already started keep running.
            this.enabled = false;
        }
    }

    public void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.name == "Player")
        {
            this.audio.PlayOneShot(HIT);
            HelathNumber = 0;
        }
    }

    public IEnumerator Destroy()
    {
        this.collider.isTrigger = true;
        yield return new WaitForSeconds(0.4f);
        FullEnemy.SetActive(false);
        Destroy(this.gameObject);
    }
}
