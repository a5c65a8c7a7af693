// Stand-in for the AdMob plug-in's banner and interstitial: no network; it logs what each ad does.
using System;
using System.Linq;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour {

	public enum Rules { ALIGN_PARENT_LEFT, ALIGN_PARENT_BOTTOM, CENTER_VERTICAL }

	public static AdmobVNTIS _get () => FindObjectOfType<AdmobVNTIS> ();

	public static void _showBanner () => Debug.Log ("AdmobVNTIS: banner shown");

	public static void _hideBanner () => Debug.Log ("AdmobVNTIS: banner hidden");

	public void setMargins (float x, float y) => Debug.Log ("AdmobVNTIS: margins " + x + " " + y);

	public void setRules (Rules[] rules, int count) => Debug.Log ("AdmobVNTIS: rules " + string.Join (" ", rules.Take (count)));
}

public class AdmobVNTIS_Interstitial : MonoBehaviour {

	public event Action OnAdOpened;

	public static AdmobVNTIS_Interstitial _get () => FindObjectOfType<AdmobVNTIS_Interstitial> ();

	// Shows the ad, which then opens.
	public static void _showInterstitialImmediately () {
		Debug.Log ("AdmobVNTIS_Interstitial: ad shown");
		_get ()?.OnAdOpened?.Invoke ();
	}
}
