using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class SetArabicTextExample : MonoBehaviour {
	public string text;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
