// Stand-in for the ad service: it shows no ad, it only logs that an interstitial was asked for.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void ShowInterstitial ()
	{
		Debug.Log ("Ad stand-in: interstitial asked for");
	}
}
