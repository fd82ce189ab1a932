/*
 * Clicking a GOLDCAT-tagged object spends 500 coins and sets flag "4" to 1, but only if the flag
 * is 0 and at least 500 coins are stored.
 */
using UnityEngine;

[System.Serializable]
public class Gold : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {

    }

    public void OnMouseUp()
    {
        if (tag == "GOLDCAT" && PlayerPrefs.GetInt("4") == 0 && PlayerPrefs.GetInt("AllCoins") > 499)
        {
            PlayerPrefs.SetInt("AllCoins", (PlayerPrefs.GetInt("AllCoins") - 500));
            PlayerPrefs.SetInt("4", 1);
        }
    }
}
