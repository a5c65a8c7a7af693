using UnityEngine;
using UnityEngine.UI;

public class vxcv : MonoBehaviour {
    public GameObject Dove;
    Rigidbody2D rigd;
    public bool ISlose;
    AudioSource loseSound;
    public GameObject mnnn;
    public Text mn;
    public Text Ralvanix;
    bool first = true;


    // Use this for initialization
    void Start () {
        rigd = Dove.GetComponent<Rigidbody2D>();
        loseSound = GetComponent<AudioSource>();

    }
	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.gameObject.tag == "Finish") {
            ISlose = true;
            // first limits the sound, panel and score update to the first loss only.
            if (first)
            {
                loseSound.Play();
                mnnn.SetActive(true);

                // int.Parse throws if mn holds anything but a plain integer.
                // Stored best stays only if higher; a tie rewrites it, e.g. stored 7, score 7
                // gives 7.
                if (PlayerPrefs.GetInt("Mnnnnn", 0) > int.Parse(mn.text))
                {
                    Ralvanix.text = "Top Score:" + PlayerPrefs.GetInt("Mnnnnn", 0);
                }
                else
                {
                    PlayerPrefs.SetInt("Mnnnnn", int.Parse(mn.text));
                    Ralvanix.text = " Top Score: "  + mn.text;

                }
                first = false;
            }

           
        }
        // Mnn-tagged objects touching this trigger are destroyed, lost or not.
        if (coll.gameObject.tag == "Mnn") {

            Destroy(coll.gameObject);

        }





    }
}
