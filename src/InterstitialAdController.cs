using UnityEngine;
using Chartboost;
[System.Serializable]
 ///
 /// this script shows an interstitial ad now and then
 ///
public class InterstitialAdController : MonoBehaviour
{

/// <summary>
/// Same 24 in 99 chance as in GameEngine, because the int Random.Range leaves out 100.
/// </summary>
public virtual void ShowAd ()
{
if (Random.Range(1, 100) > 75)
{
Chartboost.CBBinding.showInterstitial(null);
Chartboost.CBBinding.showInterstitial("Default");
print("1111111111111");
}
}

}
