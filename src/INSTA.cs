using UnityEngine;
public class iNSTA : MonoBehaviour {

    /// <summary>
    /// Set in the Inspector and applied once, at Start only.
    /// </summary>
    public Vector2 pipeVelocity;  
    void Start()
    {
        // Get our Rigidbody and set its velocity to our pipe velocity  
        GetComponent<Rigidbody2D>().velocity = pipeVelocity;
    }  
    // Update is called once per frame  
    void Update()
    {
    }
}
