// Stand-in for the ad service behind AdsManager: it shows no ads and uses no network; each call
// writes one line saying which interstitial it showed.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager ();

	public void ShowChartBoostInterstitial ()
	{
		Debug.Log ("Ad: Chartboost interstitial shown");
	}

	public void ShowInterstitial ()
	{
		Debug.Log ("Ad: interstitial shown");
	}
}
