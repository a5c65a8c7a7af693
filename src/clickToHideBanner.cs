/*
 * Hides the banner through AdmobVNTIS when this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.UI;


public class clickToHideBanner : MonoBehaviour {


	void OnMouseDown(){



		AdmobVNTIS._hideBanner();


		Toast.showText("You've just clicked hideBanner", Toast.LENGTH_SHORT);

	}

		
}
