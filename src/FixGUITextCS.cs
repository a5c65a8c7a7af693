using UnityEngine;

using UnityEngine.UI;
using ArabicSupport;
	
public class FixGUITextCS : MonoBehaviour {
	
	public string text;
	public bool tashkeel = true;
	public bool hinduNumbers = true;

	Text sa;
	
	// Use this for initialization
	void Start () {

		// Needs a Text on this object; shaping runs once, at Start only.
		sa = GetComponent<Text>();
		sa.text = ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
