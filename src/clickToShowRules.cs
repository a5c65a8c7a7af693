/*
 * On click, places the banner at the left edge and centres it vertically, only when a banner
 * instance exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickToShowRules : MonoBehaviour {


	void OnMouseDown(){


		AdmobVNTIS banner = AdmobVNTIS._get();


		if (banner != null) {


			AdmobVNTIS.Rules[] ruless = {

				AdmobVNTIS.Rules.ALIGN_PARENT_LEFT,

				AdmobVNTIS.Rules.CENTER_VERTICAL

			};

			// The count 2 matches the array's two rules.
			banner.setRules (ruless, 2);

			Toast.showText("You've just clicked rules", Toast.LENGTH_SHORT);

		}




	}


}
