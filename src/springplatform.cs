/*
 * Launches the Player-tagged object once: on first contact it triggers the child animator, zeroes
 * the player's velocity, then adds a large upward and small rightward force.
 */
using UnityEngine;

public class springplatform: MonoBehaviour
{
    private Animator animator;

    /// <summary>
    /// Set after the first launch and never cleared, so later contacts do nothing.
    /// </summary>
    private bool didLaunch;
    void Start()
    {
        animator = transform.GetComponentInChildren<Animator>();
        if (animator == null)
        {
            Debug.LogError("Didn't find animator!");
        }
    }

    void Update()
    {

    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Player" && coll.gameObject.rigidbody2D != null && !didLaunch)
        {
            animator.SetTrigger("launch_yuki");
            coll.gameObject.rigidbody2D.velocity = new Vector2(0, 0);

            coll.gameObject.rigidbody2D.AddForce(Vector2.up * 3500);
            coll.gameObject.rigidbody2D.AddForce(Vector2.right * 100);

            didLaunch = true;
        }
    }

}
