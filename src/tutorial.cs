/*
 * Shows timed prompts for a press-and-release jump, asking for a press after one second and a
 * release after two and a half. Update runs both countdowns and sets flags that OnGUI reads to
 * draw the boxes.
 */
using UnityEngine;

public class tutorial : MonoBehaviour
{
    private bool showTutorial = true;


    private bool showPressScreen;
    private bool sawPress;
    private float pressTime = 1;


    private bool showReleaseScreen;
    private bool sawRel;
    private float releaseTime = 2.5f;

    public GUISkin tutoSkin;

    void Start()
    {

    }

    void Update()
    {
        if (showTutorial) {

            if (!sawPress) {
                if (pressTime > 0) {
                    pressTime -= Time.deltaTime;
                } else {
                    showPressScreen = true;
                    sawPress = true;
                }
            }

            // The press prompt hides while the mouse button is held down.
            if (showPressScreen && Input.GetMouseButton(0)) {
                showPressScreen = false;
            }

            if (!sawRel) {
                if (releaseTime > 0) {
                    releaseTime -= Time.deltaTime;

                    // Releasing the button before the release countdown ends brings the press
                    // prompt back.
                    if (Input.GetMouseButtonUp(0)) {
                        showPressScreen = true;
                    }
                } else {
                    showReleaseScreen = true;
                    sawRel = true;
                }
            }

            if (showReleaseScreen && Input.GetMouseButtonUp(0)) {
                showReleaseScreen = false;
            }
        }
    }

    void OnGUI()
    {
        GUI.skin = tutoSkin;
        // Font size scales with screen width, for example 40 on an 800-pixel-wide screen.
        tutoSkin.box.fontSize = (int)(Screen.width * 0.05f);

        // The release prompt takes priority, so the press prompt stays hidden while it shows.
        if (showPressScreen && !showReleaseScreen) {
            GUI.Box(new Rect(0, Screen.height / 5, Screen.width, Screen.height / 5), "Press now to load jump!");
        }

        if (showReleaseScreen) {
            GUI.Box(new Rect(0, Screen.height / 5, Screen.width, Screen.height / 5), "Release now!");
        }

    }


}
