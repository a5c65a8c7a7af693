using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class SetArabicTextExample : MonoBehaviour {
	public string text;

	// Use this for initialization
	void Start () {
		GetComponent<Text>().text = ArabicFixer.Fix(text, true, true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
