/*
 * A click requests two Chartboost interstitials, first with a null location and then with
 * "Default".
 */
using UnityEngine;

[System.Serializable]
public class ShowAds : MonoBehaviour
{
	
	public virtual void Awake()
	{
		
	}
	
	public virtual void OnMouseUp()
	{
		Chartboost.CBBinding.showInterstitial( null );
        Chartboost.CBBinding.showInterstitial( "Default" );
	}
}
