/*
 * A BLUECAT-tagged object buys the blue unlock for 20 saved coins and records it in PlayerPrefs
 * under "2", "blue" and "What". From then on it keeps the blue price objects hidden and BLUETEXT
 * shown.
 */
using UnityEngine;

[System.Serializable]
public class Blue : MonoBehaviour {
	public GameObject bluepixelcoin;
	public GameObject bluecoins;
	public GameObject BLUETEXT;
	public GameObject showWhatPlayer;
	
	public virtual void Start () {
	
	}
	
	public virtual void OnMouseUp () {
		if( tag =="BLUECAT" && PlayerPrefs.GetInt("2") == 0 && PlayerPrefs.GetInt("AllCoins") > 19)
		{
			PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") - 20);
			PlayerPrefs.SetInt("2", 1);
			
			bluepixelcoin.SetActive(false);
			bluecoins.SetActive(false);
			BLUETEXT.SetActive(true);
			
			PlayerPrefs.SetInt("blue", 1);
			PlayerPrefs.SetInt("What", 2);
			
			showWhatPlayer.transform.position = new Vector3 (-4.52f, 2.37f, -11.96f);
		}
	}
	
	/// <summary>
	/// This runs every frame, so the bought state is shown again whenever this object loads, not
	/// only right after the click.
	/// </summary>
	public virtual void Update () {
		if(PlayerPrefs.GetInt("blue") == 1 )
		{
			bluepixelcoin.SetActive(false);
			bluecoins.SetActive(false);
			BLUETEXT.SetActive(true);
		}
	}
}
