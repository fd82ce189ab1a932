/*
 * A press whose ray hits the object named ShootButtonJUMP starts Shoot. Shoot shows the muzzle
 * effect and spawns a bullet every FireRate seconds for as long as the button stays held.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class RobotEngine : MonoBehaviour
{
private Ray ray;
private RaycastHit rayCastHit;
public GameObject bullet;
public float FireRate= 0.0f;
public GameObject gunFirePoofRobot;
public Transform bullettrasnform;
public virtual void Update ()
{
if(Input.GetMouseButtonDown(0))
{
ray = Camera.main.ScreenPointToRay(Input.mousePosition);
if(Physics.Raycast(ray,out rayCastHit))
if(rayCastHit.transform.name == "ShootButtonJUMP")
StartCoroutine( Shoot());
}
}

public virtual IEnumerator Shoot ()
{
// The button is checked again after each wait, so a press fires at least one bullet. A FireRate of
// 0 still yields, giving about one bullet per frame.
while (Input.GetMouseButton(0))
{
gunFirePoofRobot.SetActive(true);
Object.Instantiate(bullet,bullettrasnform.position,transform.rotation);
yield return new WaitForSeconds(FireRate);
}
}

}
