/*
 * A collectible coin. Touching the player plays a random sound and scores once. Touching the
 * player, an enemy, a bomb or the ground, or falling 35 units behind the player, marks the coin
 * for removal, which Update then carries out. Each frame Update also copies GameControll.candyMode
 * into the animator's Candy flag.
 */
using UnityEngine;

public class CoinScript : MonoBehaviour {

    float destroyTime;

    bool destroyCoin;

    Transform player;

    Vector3 curPos;

    float deadPos;

    /// <summary>
    /// Stops the coin from scoring twice if the trigger fires again before it is gone.
    /// </summary>
    bool didScore = false;

    public AudioClip[] coinSounds;

    Animator animator;

    bool candyMode;

    // Use this for initialization
    void Start () {
        destroyCoin = false;

        player = GameObject.FindGameObjectWithTag("Player").transform;

        if (player == null)
        {
            Debug.LogError("Didn't find player!");
        }

        animator = transform.GetComponentInChildren<Animator>();

        if (animator == null)
        {
            Debug.LogError("Didn't find animator!");
        }
	
        audio.clip = coinSounds[0];
	}
	
	// Update is called once per frame
	void Update () {
        curPos = transform.position;
        // For example, with the player at x = 50, any coin left of x = 15 is removed.
        deadPos = player.position.x - 35;

        if (curPos.x < deadPos)
        {
            destroyCoin = true;
        }
	
        if (destroyCoin)
        {
            if (destroyTime > 0)
            {
                destroyTime -= Time.deltaTime;
            }

            if (destroyTime <= 0f)
            {
                Destroy(gameObject);
            }
        }

        candyMode = GameControll.candyMode;

        animator.SetBool("Candy", candyMode);
	}

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player") {

            int clipIndex = Random.Range(0, coinSounds.Length);
            AudioSource.PlayClipAtPoint(coinSounds[clipIndex], transform.position, 0.5f);

            destroyCoin = true;

            if (!didScore) {
                int points = 1;
                // Candy mode doubles the coin's value, using the flag cached in the last Update.
                if (candyMode)
                {
                    points = 2;
                }
                Score.AddPoint(points);
                didScore = true;
            }
        }

        if (coll.gameObject.tag == "Enemy" || coll.gameObject.tag == "Bomb" || coll.gameObject.tag == "Ground")
        {
            destroyCoin = true; 
        }
    }
}
