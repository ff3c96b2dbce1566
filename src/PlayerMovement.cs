using UnityEngine;

public class PlayerMovement : MonoBehaviour {

    public int jumpsLeft = 3;

    private float jumpForce = 1000;
    private float fullLoadTime = 1.5f;
    private float load;

	// Update is called once per frame
	void Update () {
        // Holding the left button loads the jump, full after fullLoadTime.
        if (Input.GetMouseButton(0))
        {
            load = System.Math.Min(load + Time.deltaTime / fullLoadTime, 1f);
        }

        if (Input.GetMouseButtonUp(0) && jumpsLeft > 0)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.up * (jumpForce * load));
            jumpsLeft--;
            load = 0;
        }
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        // Landing on the ground gives the three jumps back.
        if (coll.gameObject.tag == "Ground") {
            jumpsLeft = 3;
        }
    }
}
