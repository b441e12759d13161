// Stand-in for the ad network's component: no ads are shown, they are only counted.
using UnityEngine;

public class CalneniaAdmob : MonoBehaviour {
	public int interstitialsShown;

	public void ShowInterstitial() {
		interstitialsShown++;
		Debug.Log("CalneniaAdmob: interstitial " + interstitialsShown);
	}
}
