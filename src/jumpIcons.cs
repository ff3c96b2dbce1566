/*
 * Draws one square GUI box for each jump the player has left, copying the count every frame from
 * the PlayerMovement on the assigned player and laying the boxes out left to right.
 */
using UnityEngine;

public class jumpIcons: MonoBehaviour
{
    private PlayerMovement playerMovement;
    public Transform player_go;
    public float jumpsLeft;

    private float boxSize;

    private float posY;

    public GUIStyle jumpIconsBG;

	void Start ()
	{
        if (player_go == null)
		{
            Debug.LogError("Could not find an object with tag 'Player'.");
		}

        playerMovement = player_go.GetComponent<PlayerMovement>();

        // Integer division: an 800-pixel-wide screen gives boxes 26 pixels wide, with 5 pixels
        // between them.
        boxSize = Screen.width / 30;
        posY = boxSize;
	}
	
	void Update ()
	{
        jumpsLeft = playerMovement.jumpsLeft;
	}

    void OnGUI()
    {
        for (int i = 0; i < jumpsLeft; i++) {
            GUI.Box(new Rect(10 + (i * (boxSize+5)), posY, boxSize, boxSize),  string.Empty, jumpIconsBG);
        }
    }
}
