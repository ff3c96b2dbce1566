/*
 * Shows this sprite only while GameControll.candyMode is set. While it is shown, the sprite's
 * material is recoloured once a second to a random opaque colour.
 */
using UnityEngine;

public class CandyBG : MonoBehaviour {

    private bool candyMode;

	// Use this for initialization
	void Start () {
        InvokeRepeating("ChangeColor", 0, 1);
	}
	
	// Update is called once per frame
	void Update () {
        candyMode = GameControll.candyMode;

        if (candyMode)
        {
            GetComponent<SpriteRenderer>().enabled = true;
        }
        else {
            GetComponent<SpriteRenderer>().enabled = false;
        }
	}

    void ChangeColor()
    {
        if (candyMode)
        {
            // Each channel is at least 0.1, so the colour is never pure black.
            Color newColour = new Color(Random.Range(0.1f, 1f), Random.Range(0.1f, 1f), Random.Range(0.1f, 1f), 1.0f);
            renderer.material.color = newColour;
        }
    }
}
