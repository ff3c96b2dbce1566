/*
 * A pickup that gives candy time. When an object tagged Player enters its trigger, it sends
 * AddCandyTime with 20 to the object tagged GameController, then destroys itself.
 */
using UnityEngine;

public class Candy : MonoBehaviour {

    GameControll controller;

	// Use this for initialization
	void Start () {
        GameObject gameController = GameObject.FindGameObjectWithTag("GameController");
        if (gameController == null)
        {
            Debug.LogError("Could not find an object with tag 'GameController'.");
        }
        controller = gameController.GetComponent<GameControll>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player") {

            controller.SendMessage("AddCandyTime", 20);

            Destroy(gameObject);

        }
    }
}
