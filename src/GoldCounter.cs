/*
 * Keeps gold and goldText from both being active. If both are on in one frame, the first check
 * hides goldText and gold stays visible.
 */
using UnityEngine;

[System.Serializable]
public class GoldCounter : MonoBehaviour
{
    public GameObject gold;
    public GameObject goldText;

    // Update is called once per frame
    public void Update()
    {
        if (gold.active == true)
        {
            goldText.SetActive(false);
        }

        if (goldText.active == true)
        {
            gold.SetActive(false);
        }
    }
}
