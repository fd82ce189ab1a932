/*
 * Tracks an enemy's health, flashing its idle sprite red on each bullet hit and, once health drops
 * below one, showing the death sprite, playing a short puff and removing the enemy.
 * OnCollisionEnter lowers health, Update notices the drop and starts the death coroutines, and the
 * component then disables itself so they start only once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemeyHelathBar : MonoBehaviour
{
    /// <summary>
    /// One bullet subtracts 4, so with the default of 4 a single hit kills.
    /// </summary>
    public int HelathNumber = 4;
    public GameObject DeathSprite;
    public GameObject FullEnemy;
    public GameObject RegularSprite;
    public GameObject upperboxcoolider;
    public GameObject rigidbodyObject;
    public GameObject poof;
    public GameObject spriteIdle;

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
        }

        // This runs in the same frame the death sprite is shown above. Disabling this component
        // then stops Update from starting the coroutines again.
        if (DeathSprite.active == true)
        {
            this.collider.enabled = false;
            StartCoroutine(destroypoof());
            upperboxcoolider.collider.enabled = false;
            this.enabled = false;
        }
    }

    public void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.name == "bullet(Clone)")
        {
            spriteIdle.renderer.material.SetColor("_Color", Color.red);
            HelathNumber -= 4;
            StartCoroutine(changecolor());
        }
    }

    public IEnumerator Destroy()
    {
        this.collider.isTrigger = true;
        yield return new WaitForSeconds(0.2f);
        FullEnemy.SetActive(false);
        Destroy(this.gameObject);
    }

    public IEnumerator destroypoof()
    {
        DeathSprite.renderer.enabled = false;
        DeathSprite.rigidbody.isKinematic = true;
        poof.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        poof.SetActive(false);
    }

    public IEnumerator changecolor()
    {
        yield return new WaitForSeconds(0.2f);
        spriteIdle.transform.renderer.material.color = Color.white;
    }
}
