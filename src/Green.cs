/*
 * Clicking a GREENCAT-tagged object spends 100 coins and sets flag "6" to 1, but only if the flag
 * is 0 and at least 100 coins are stored.
 */
using UnityEngine;

[System.Serializable]
public class Green : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {

    }

    public void OnMouseUp()
    {
        if (tag == "GREENCAT" && PlayerPrefs.GetInt("6") == 0 && PlayerPrefs.GetInt("AllCoins") > 99)
        {
            PlayerPrefs.SetInt("AllCoins", (PlayerPrefs.GetInt("AllCoins") - 100));
            PlayerPrefs.SetInt("6", 1);
        }
    }
}
