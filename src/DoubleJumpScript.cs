/*
 * Runs the player in a 2D runner: each frame it checks for a fall, finds the ground with a short
 * downward raycast, and turns taps on on-screen buttons into jumps or a shooting pose. DoubleJump
 * counts the jumps taken since leaving the ground and limits air jumps against NumberOfJumps.
 * Coins and enemy tops set that count back to 1, which gives another air jump. Touching a named
 * enemy ends the run with slow motion and the dead sprite. The run, jump, jump-shoot and dead
 * sprites are switched on and off so the matching pose shows.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

public class DoubleJumpScript : MonoBehaviour {
	public GameObject _Scripts;
	public GameObject ShootButtonJUMP;
	public GameObject SpriteRun;
	public GameObject SpriteJUMP;
	public GameObject SpriteJumpShoot;
	public GameObject SpriteDead;
	public GameObject poofjump;
	public GameObject retrybutton; 
	public bool isgrounded=true;
	public bool notDead=true;
	public float JumpRate;
	public float distToGround;
	public float tapForce;
	public float DoubleJump;
	public float DoubleJumpHelp;
	public int NumberOfJumps;
	public int MaxJump;
	public int JumpLimit;
    Ray ray;
	RaycastHit rayCastHit;

	public IEnumerator OnCollisionEnter(Collision theCollision) {
		if (theCollision.gameObject.name == "EnemyUpperCollider"|| theCollision.gameObject.name == "EnemyUpperCollider")
			StartCoroutine(BounceOfEnemy());
		if (theCollision.gameObject.name == "1Enemey" || theCollision.gameObject.name == "Enemey4" || theCollision.gameObject.name == "SpikeBall"|| theCollision.gameObject.name == "JellyEnemey"){
			
			// If the random number between 1 and 100 is greater than 10, show a full-screen ad (Chartboost SDK)
			// and the retry button.

			if(Random.Range(1,100)>10){

				Chartboost.CBBinding.showInterstitial(null);

				Chartboost.CBBinding.showInterstitial("Default");
				
				
				retrybutton.SetActive(true);
			}
			notDead=false;
			// WaitForSeconds counts scaled time, so at the 0.6 time scale these 0.4 seconds last
			// about 0.67 real seconds.
			StartCoroutine(SlowMoition());

			yield return new WaitForSeconds(0.4f);
			PlayerPrefs.SetInt("PauseSprite",1);
		}
	}
	public void OnTriggerEnter(Collider other) { if(other.gameObject.name=="COIN NOT PIXEL") StartCoroutine(Coin());}
	public void Start() {
		PlayerPrefs.SetInt("DontBounce",1);
		
		// Half the collider's height, so the ground ray reaches just past the feet.
		distToGround = collider.bounds.extents.y;
		SpriteJumpShoot.SetActive(false);
		SpriteRun.SetActive(true);
		SpriteJUMP.SetActive(false);

	}
	public bool IsHitFromBelow() {
		// The 0.17 margin still finds ground when the player sits slightly above it.
		return Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.17f);
	}
    public void Update() {

		// While the player stays below this height, Gameover is sent again every frame.
		if(transform.position.y<-12.7912f){
			_Scripts.SendMessage("Gameover");
		
		}
		if(DoubleJump>0)
			DoubleJumpHelp=DoubleJump;

		if(notDead==false){
			SpriteJumpShoot.SetActive(false);
			SpriteJUMP.SetActive(false);
			SpriteRun.SetActive(false);
			SpriteDead.SetActive(true);
		}


	// Uses last frame's isgrounded, because the ground check runs at the end of Update.
	if(notDead==true && isgrounded==true){
			DoubleJump=0;
			if(SpriteJumpShoot.active == false){
			SpriteRun.SetActive(true);
    		SpriteJUMP.SetActive(false);
			}
		}


		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast(ray, out rayCastHit)){
				 // Jumps if grounded, or in the air after at least one jump while the count is
				 // below NumberOfJumps; with NumberOfJumps 2, a ground jump makes the count 1, a
				 // tap then jumps again, and the count of 2 blocks a third.
				 if (rayCastHit.transform.name=="JumpButton" &&isgrounded==true || rayCastHit.transform.name=="JumpButton" && DoubleJump<NumberOfJumps && DoubleJump>0) 
		        	StartCoroutine(Jump());

				if (rayCastHit.transform.name=="ShootButtonJUMP"){
					SpriteRun.SetActive(false);
    				SpriteJUMP.SetActive(false);
    				SpriteJumpShoot.SetActive(true);
			    	StartCoroutine(StopShooting());
				}
			}
		}

		// In the air, the jump pose replaces the run pose unless the shooting pose is showing.
		if(notDead==true && DoubleJump>0 && SpriteJumpShoot.active == false){
			SpriteRun.SetActive(false);
    		SpriteJUMP.SetActive(true);
		}
		//FIX Z POSITION
		Vector3 ZPosition = transform.position;
        // Pins the depth so physics cannot push the player off the play plane.
        ZPosition.z = -0.02679897f;
       	transform.position = ZPosition;
		Quaternion rotation = transform.rotation;
		rotation.z = 0;
		rotation.y = 0;
		rotation.x = 0;
		transform.rotation = rotation;

		if (IsHitFromBelow()) 
            isgrounded = true;
        else
            isgrounded = false;
    }


	public IEnumerator Jump() {
		rigidbody.velocity=tapForce*Vector2.up;
		yield return new WaitForSeconds(0.1f);
		// The count goes up only after the player has had 0.1 seconds to leave the ground; while
		// grounded, Update would set it back to 0.
		DoubleJump++;
		
	}

	public IEnumerator StopShooting(){
			yield return new WaitForSeconds(0.7f);
    		SpriteJumpShoot.SetActive(false);
    		// Returns to the run pose only if the player is not in the jump pose.
    		if(SpriteJUMP.active == false)
    		SpriteRun.SetActive(true);

	}

	public IEnumerator ResetDoubleJump() {
		yield return new WaitForSeconds(0.9f);
		SpriteJUMP.SetActive(false);
		if(SpriteJumpShoot.active == false && SpriteDead.active == false)
		SpriteRun.SetActive(true);

	}
	public IEnumerator SlowMoition(){
		Time.timeScale=0.6f;
		yield return new WaitForSeconds(0.4f);
		Time.timeScale=1;
	}

	public IEnumerator BounceOfEnemy(){

		// Bounces upward at a fixed speed of 20, whatever the value of tapForce.
		rigidbody.velocity=20*Vector2.up;

		SpriteJumpShoot.SetActive(false);
		SpriteRun.SetActive(true);
		SpriteJUMP.SetActive(false);
		
		
		Debug.Log("UpperCollider");
		yield return new WaitForSeconds(0.1f);
		// A count of 1 makes the air-jump branch in Update accept the next tap.
		DoubleJump=1;
		
	}
	public IEnumerator Coin(){

		yield return new WaitForSeconds(0.1f);
		
		// Picking up a coin also sets the count to 1, which gives one more air jump.
		DoubleJump=1;
		
	}

	public IEnumerator dontpoof(){
		
		yield return new WaitForSeconds(0.3f);
		poofjump.SetActive(false);

	}

}
