/*
 * Spawns cloud copies every half second and seed copies every four seconds, both starting at once,
 * until the vxcv on cvbcvb reports a loss.
 */
using UnityEngine;

public class Jaltelio : MonoBehaviour {
    public GameObject cloud;
    public GameObject seed;
    public GameObject cvbcvb;
    vxcv loseDetector;

    // Use this for initialization
    void Start () {
        InvokeRepeating("Create", 0f, 0.5f);
        InvokeRepeating("CreateJaltelio", 0f, 4f);
        loseDetector = cvbcvb.GetComponent<vxcv>();


    }
    void Update()
    {
        if (loseDetector.ISlose == true)
        {

            // Only cloud spawning stops; CreateJaltelio keeps running after a loss.
            CancelInvoke("Create");
        }
    }

    public void Create()
    {
        // The x position is fixed at 8, and the y position is random between -1.4 and 1.
        Instantiate(cloud, new Vector3(8f, Random.Range(-1.4f, 1f), 0f), Quaternion.identity) ;
    }
    public void CreateJaltelio() { 
        Instantiate(seed, new Vector3(5.61f, 3.52f, 0f), Quaternion.identity);

    }
}
