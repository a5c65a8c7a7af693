/*
 * On click, sets banner margins to 0.1 and 0.0, then aligns it to the bottom, only when a banner
 * instance exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickToShowMarginAndThenAlign : MonoBehaviour {


	void OnMouseDown(){



		AdmobVNTIS banner = AdmobVNTIS._get();


		if(banner != null){


			banner.setMargins(0.1f,0.0f);


			AdmobVNTIS.Rules[] ruless = {

				AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM,

			};

			// The count 1 matches the length of the one-rule array.
			banner.setRules(ruless, 1);

			Toast.showText("You've just clicked margin&align", Toast.LENGTH_SHORT);

		}

	}



}
