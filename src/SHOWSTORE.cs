/*
 * Opens and closes the store depending on the clicked object's tag. "shostore" shows the blocker,
 * the store and the back option, plays "STORE", hides itself and shows the player preview.
 * "storeUP" reverses those steps, plays "STORE GO UP" and hides the money error.
 */
using UnityEngine;

[System.Serializable]
public class SHOWSTORE : MonoBehaviour
{
	public GameObject storeEngine;
	public GameObject thisobject;
	public GameObject BackOption;
	public GameObject showWhatPlayer;
	public GameObject cloiiderblocker;
	public GameObject errorNeedMoreMoney;
	public int SpareCounter;

	public virtual void OnMouseUp()
	{
		if (tag == "shostore")
		{
			cloiiderblocker.SetActive(true);
			storeEngine.SetActive(true);
			storeEngine.animation.Play("STORE");
			storeEngine.SetActive(true);
			thisobject.SetActive(false);
			BackOption.SetActive(true);
			ShowWhatPlayer();
		}
		if (tag == "storeUP")
		{
			cloiiderblocker.SetActive(false);
			showWhatPlayer.SetActive(false);
			storeEngine.animation.Play("STORE GO UP");
			thisobject.SetActive(true);
			BackOption.SetActive(false);
			errorNeedMoreMoney.SetActive(false);
		}
	}
	
	public virtual void Awake()
	{
		
	}
	
	public virtual void ShowWhatPlayer()
	{
		showWhatPlayer.SetActive(true);
	}

}
