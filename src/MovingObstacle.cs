using UnityEngine;

[System.Serializable]
public class MovingObstacle : MonoBehaviour
{
    public GameObject _Scripts;
    public float outOfScreen = -15.58f;
    public bool GameStarted = false;
    public GameObject TapTostart; // This is a a label, when the game has started it will be turned of and it will itll start the game.
    public float distToGround;

    // Use this for initialization
    public void Start()
    {

    }

    public bool IsHitFromBelow()
    {
        // True if any collider lies straight above this object's position within distToGround plus
        // 0.2 units.
        return Physics.Raycast(transform.position, Vector3.up, distToGround + 0.2f);
    }

    // Update is called once per frame
    public void Update()
    {
        if (TapTostart.active == false)
        {
            GameStarted = true;
        }

        if (GameStarted == true)
        {
            Vector3 position = transform.position;
            // Moves left MoveSpeed units per second, read from PlayerPrefs each frame; an unset
            // key reads as 0 and the ground stays put.
            position.x = transform.position.x - PlayerPrefs.GetInt("MoveSpeed") * Time.deltaTime; // Moves the Ground
            transform.position = position;
        }

        // Removal past -15.58 happens whether or not the game has started.
        if (transform.position.x < outOfScreen) // This is for ground thats out of the screen
        {
            Destroy(this.gameObject);
        }
    }

    public void gameOver()
    {
        GameStarted = false;
    }

}
