/*
 * Lifts a 2D body on each new touch until gameState reports ISlose, and counts, removes and sounds
 * each trigger tagged Finish it enters.
 */
using UnityEngine;
using UnityEngine.UI;

public class Flappy : MonoBehaviour
{
    private Rigidbody2D rigd;
    public GameObject xcvxc;
    private vxcv gameState;
    public Text TextJaltelio;
    private AudioSource scoreSound;
    public int JaltelioCount;

    void Start()
    {
        rigd = GetComponent<Rigidbody2D>();	
        gameState = xcvxc.GetComponent<vxcv>();
    }


    void Update()
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            if (!gameState.ISlose)
            {
                // Replaces the velocity rather than adding to it, so each tap gives the same
                // upward speed of 5 however fast the body is falling.
                rigd.velocity = new Vector2(0, 5);
            }
        }
    }
    private void OnCollisionEnter2D(Collision2D coll)
    {
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Finish")

        {
            Destroy(coll.gameObject);
            JaltelioCount = JaltelioCount + 1;
            TextJaltelio.text = "" + JaltelioCount + "";
            Debug.Log("sadasd");
            scoreSound = GetComponent<AudioSource>();
            scoreSound.Play();
        }
    }

}
