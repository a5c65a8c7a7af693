/*
 * Shows the banner through AdmobVNTIS when this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickToShowBanner : MonoBehaviour {


	void OnMouseDown(){



		AdmobVNTIS._showBanner();

		Toast.showText("You've just clicked showBanner", Toast.LENGTH_SHORT);

	}
}
