/*
 * A click on an object tagged PURPLECAT buys it once: with 50 or more AllCoins and key "5" at 0,
 * it subtracts 50 and stores 1.
 */
using UnityEngine;

[System.Serializable]
public class Purple : MonoBehaviour
{
	public virtual void Start()
	{	
	}
	
	public virtual void OnMouseUp()
	{
		if (tag == "PURPLECAT" && PlayerPrefs.GetInt("5") == 0 && PlayerPrefs.GetInt("AllCoins") > 49)
		{
			PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") - 50);
			PlayerPrefs.SetInt("5", 1);
		}
	}
}
