using UnityEngine;

[System.Serializable]
public class EnemyMoving : MonoBehaviour
{
    public GameObject _Scripts;
    public float outOfScreen = -15.58f;
    public bool GameStarted = false;
    public GameObject TapTostart; // This is a a label, when the game has started it will be turned of and it will itll start the game.

    public void Update()
    {
        if (TapTostart.active == false)
        {
            GameStarted = true;
        }

        if (GameStarted == true)
        {
            Vector3 position = transform.position;
            // Speed is read from PlayerPrefs every frame in units per second; e.g. MoveSpeed 8 at
            // 0.02 s per frame moves 0.16 units. An unset key reads as 0.
            position.x = transform.position.x - PlayerPrefs.GetInt("MoveSpeed") * Time.deltaTime; // Moves the enemy
            transform.position = position;
        }

        // This check runs even before the game starts.
        if (transform.position.x < outOfScreen) // This is for an enemy thats out of the screen
        {
            Destroy(this.gameObject);
        }
    }

    public void gameOver()
    {
        GameStarted = false;
    }

}
