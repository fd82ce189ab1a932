// Stand-in for the Chartboost ad SDK: an interstitial request is printed, and no network is used.
using UnityEngine;

namespace Chartboost
{
	public static class CBBinding
	{
		public static void showInterstitial(string location)
		{
			Debug.Log("Chartboost: interstitial at " + (location ?? "default"));
		}
	}
}
