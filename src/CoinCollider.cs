using UnityEngine;

[System.Serializable]
public class CoinCollider : MonoBehaviour {

	public GameObject Player;
	
	public virtual void Start () {
	
	}
	
	/// <summary>
	/// Each frame the coin takes the player's height while keeping its own x and z.
	/// </summary>
	public virtual void Update () {
	    
		float playerY = Player.transform.position.y;
		Vector3 position = transform.position;
		position.y = playerY;
		transform.position = position;
	}
}
