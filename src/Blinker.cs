/*
 * Pushes a Rigidbody along x from the horizontal axis and jumps on Space once grounded. While an
 * arrow key is held, it teleports the body next to whatever a raycast in that direction hits.
 * FixedUpdate sets fixedHit before calling Blink, and any collision re-arms the jump.
 */
using UnityEngine;
using UnityEngine.UI;

public class Blinker : MonoBehaviour {

    public float speed;
    public float jumpheight;
    Rigidbody rb;
    float fixedHit;
    bool isGrounded;
    RaycastHit hit;
    
	// Use this for initialization
	void Start ()
    {
        rb = GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Space) && isGrounded == true)
        {
            rb.velocity = Vector3.up * jumpheight;
            isGrounded = false;
            print("space");
        }
		
	}

    void FixedUpdate()
    {
        float moveHorizontal = Input.GetAxis("Horizontal");
        Vector3 movement = new Vector3(moveHorizontal, 0.0f, 0.0f);

        rb.AddForce(movement * speed);

        if(Input.GetKey(KeyCode.LeftArrow) && Physics.Raycast(this.transform.position, Vector3.left, out hit))
        {
            Debug.Log(hit.transform.position);
            // Lands half a unit right of the hit object's origin: a hit at x=4 gives x=4.5.
            fixedHit = hit.transform.position.x + 0.5f;
            // Velocity is cleared so the body does not keep drifting after the teleport.
            rb.velocity = Vector3.zero;
            Blink();
        }
        if (Input.GetKey(KeyCode.RightArrow) && Physics.Raycast(this.transform.position, Vector3.right, out hit))
        {
            Debug.Log(hit.transform.position);
            fixedHit = hit.transform.position.x - 0.5f;
            rb.velocity = Vector3.zero;
            Blink();
        }
    }

    void OnCollisionEnter(Collision coll)
    {
        isGrounded = true;
    }

    void Blink()
    {
        this.transform.position = new Vector3(fixedHit, this.transform.position.y, -0.55f);
    }
}
