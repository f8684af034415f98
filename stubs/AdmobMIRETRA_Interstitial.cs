// Stand-in for the ad service: reaches no service; logs that an ad was shown.
using UnityEngine;

public class AdmobMIRETRA_Interstitial : MonoBehaviour {
	public void showInterstitial () {
		Debug.Log ("interstitial ad shown");
	}
}
