/*
 * Runs the shoot button: a click that raycasts onto the object named "ShootButtonJUMP" starts
 * Shoot. Shoot spawns bullet copies at this transform every FireRate seconds while the mouse stays
 * down, at most BulletLimit per hold. Once no input is held, the shooting sprite and poof hide and
 * the big button returns.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GunShotRegular : MonoBehaviour
{
	
	private Ray ray;
	private RaycastHit rayCastHit;
	public GameObject bullet;
    public float FireRate;
    private int BulletCount;
    public int BulletLimit;
    public GameObject ShootButtonBIG;
    public GameObject ShootButtonSmall;
    public GameObject poofShoot;
    public GameObject SpriteShoot;
    public GameObject SpriteIdle;
    public GameObject jumpSprite;
    public GameObject GunShootSound;
    public AudioClip gunshootsound;
	
	public virtual void Update()
	{
	if (Input.GetMouseButtonDown(0))
	    {
		ray =  Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out rayCastHit))
		    {
		     if (rayCastHit.transform.name == "ShootButtonJUMP")
			     {
		            StartCoroutine(Shoot());
		            SpriteShoot.SetActive(true);
		            poofShoot.SetActive(true);
			     }
            }
        // These checks run on every click, not just on hits, so GunShootSound follows whichever
        // button variant is active at that moment.
        if (ShootButtonSmall.active){
		GunShootSound.SetActive(true);
		}
		if (ShootButtonBIG.active){
		GunShootSound.SetActive(false);
		}
		
        }
		if (!Input.anyKey)
			{
			SpriteShoot.SetActive(false);
			ShootButtonBIG.SetActive(true);
			ShootButtonSmall.SetActive(false);
			poofShoot.SetActive(false);
			}
		if (!Input.anyKey && !jumpSprite.active)
			{
			SpriteIdle.SetActive(true);
			}
		
				if (poofShoot.active && Input.GetMouseButtonDown(0)){
			audio.PlayOneShot(gunshootsound);
			}
		
		
	}
	
	public virtual IEnumerator Shoot()
	{
	    // Example: with limit 3 and rate 0.2, bullets spawn at 0, 0.2 and 0.4 seconds while held,
	    // then the count resets to 0.
	    while (Input.GetMouseButton(0) && BulletCount < BulletLimit) {
        Instantiate(
            bullet, 
            transform.position, 
            transform.rotation);
            BulletCount++;
		ShootButtonBIG.SetActive(false);
        ShootButtonSmall.SetActive(true);
        yield return new WaitForSeconds(FireRate);
        }
		BulletCount = 0;
	}
}
