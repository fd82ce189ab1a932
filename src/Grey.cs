/*
 * Clicking a GREYCAT-tagged object spends 100 coins and sets flag "7" to 1, but only if the flag
 * is 0 and at least 100 coins are stored.
 */
using UnityEngine;

[System.Serializable]
public class Grey : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {

    }

    public void OnMouseUp()
    {
        if (tag == "GREYCAT" && PlayerPrefs.GetInt("7") == 0 && PlayerPrefs.GetInt("AllCoins") > 99)
        {
            PlayerPrefs.SetInt("AllCoins", (PlayerPrefs.GetInt("AllCoins") - 100));
            PlayerPrefs.SetInt("7", 1);
        }
    }
}
