/*
 * Declares inspector fields for player sprites, a ground flag and a push-back force, with no
 * methods.
 */
using UnityEngine;

[System.Serializable]
public class OnCollision : MonoBehaviour
{
	public GameObject SpriteRun;
    public GameObject SpriteJUMP;
    public GameObject SpriteJumpShoot;
	public GameObject SpriteDead;
	public bool isOnGround;
	public GameObject _Scripts;
	public float PushBackForce;
	

}
