// Stand-in for the Heyzap ad SDK's HZInterstitialAd: it logs the interstitial and shows no ad.
using UnityEngine;

public class HZInterstitialAd {
	public static void show(string tag) {
		Debug.Log("Heyzap interstitial shown: " + tag);
	}
}
