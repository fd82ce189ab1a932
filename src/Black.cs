/*
 * Clicking a BLACKCAT-tagged object spends 250 saved coins and sets key "3" to 1, once, while more
 * than 249 are held.
 */
using UnityEngine;

[System.Serializable]
public class Black : MonoBehaviour {
	
	public virtual void Start () {
	
	}
	
	public virtual void OnMouseUp () {
		if( tag =="BLACKCAT" && PlayerPrefs.GetInt("3") == 0 && PlayerPrefs.GetInt("AllCoins") > 249)
		{
			PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") - 250);
			PlayerPrefs.SetInt("3", 1);
		}
	}
}
