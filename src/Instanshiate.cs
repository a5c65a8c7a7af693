/*
 * Moves the object left at one unit per second and, one second after starting, clones it at (6.22,
 * 2.75).
 */
using UnityEngine;

public class Instanshiate : MonoBehaviour {

	Rigidbody2D rigd;
    Rigidbody2D physicsBody;
    void Start () {
		 rigd = GetComponent<Rigidbody2D>();
        // Each clone runs its own Start, so every copy schedules one more copy.
        Invoke("Insta",1);

    }

    // Update is called once per frame
    void Update () {
		rigd.velocity = new Vector2 (-1,0);
	}
	public void Insta(){
		Instantiate(this,new Vector2(6.22f,2.75f),Quaternion.identity) ;
		transform.localScale = new Vector3 (1,1,0);


	}
}
