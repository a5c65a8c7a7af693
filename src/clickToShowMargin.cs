/*
 * On click, sets banner margins to 0.3 and 0.3 when an AdmobVNTIS instance exists; otherwise it
 * does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickToShowMargin : MonoBehaviour {


	void OnMouseDown(){



		AdmobVNTIS banner = AdmobVNTIS._get();



		if(banner != null){

			banner.setMargins(0.3f,0.3f);

			Toast.showText("You've just clicked margin", Toast.LENGTH_SHORT);

		}

	}

		

}
