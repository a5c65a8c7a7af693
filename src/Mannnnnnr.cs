using UnityEngine;
using UnityEngine.SceneManagement;
public class Mannnnnnr : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void mnnn(){
		// Reloads the scene named Jaltelio, so the round starts from scratch.
		SceneManager.LoadScene ("Jaltelio");
	}
    public void xvvxv() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dovehungry");
         }
}
