/*
 * Starts a round when startGameReady is called: it finds the object named "liquidWaterTop" and
 * enables its Jaltelio spawner, hides Mnnnnnnnnnnnnnnnnr, then releases the player body.
 */
using UnityEngine;

public class ControlePlay : MonoBehaviour {

	GameObject cloud;
	GameObject player;
	public GameObject Mnnnnnnnnnnnnnnnnr;
   Jaltelio spawner;
    

    void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void startGameReady(){
		cloud = 	GameObject.Find ("liquidWaterTop");
        spawner = cloud.GetComponent<Jaltelio>();
        spawner.enabled = true;
		Mnnnnnnnnnnnnnnnnr.SetActive (false);


		GameObject player = GameObject.Find ("frame-1");
		Rigidbody2D body = player.GetComponent<Rigidbody2D>();
		// Turning kinematic off hands "frame-1" to the physics engine, so forces such as gravity
		// start acting on it.
		body.isKinematic = false;

	}
}
