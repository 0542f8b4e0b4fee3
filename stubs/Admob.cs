// Stand-in for the AdMob plug-in on the persistent object tagged "Admob": it logs what it would
// show and shows no ad.
using UnityEngine;

public class Admob : MonoBehaviour {
	void ShowInterstitial() {
		Debug.Log("Admob interstitial shown");
	}

	void ShowBanner() {
		Debug.Log("Admob banner shown");
	}
}
