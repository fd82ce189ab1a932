/*
 * Each frame this object copies the Player's y and keeps its own x and z.
 */
using UnityEngine;

[System.Serializable]
public class CoinCollider : MonoBehaviour {

	public GameObject Player;
	
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
	    
		Vector3 position = transform.position;
		position.y = Player.transform.position.y;
		transform.position = position;
	}
}
