/*
 * Shows an interstitial on click and shows a long message when the ad opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class clicktoloadinterstitial : MonoBehaviour {
	// Use this for initialization
	void Start () {
		

		AdmobVNTIS_Interstitial interstitial = AdmobVNTIS_Interstitial._get ();
		// The handler is attached only if an instance exists when Start runs, so no message
		// follows otherwise.
		if (interstitial != null) {



			interstitial.OnAdOpened += callThisMethodWhenAdOpened;



		}


		
	}

	void OnMouseDown(){
		
		AdmobVNTIS_Interstitial._showInterstitialImmediately ();

	
	}

	void callThisMethodWhenAdOpened(){



		Toast.showText("this text show when AdOpened", Toast.LENGTH_LONG);
	}
}
