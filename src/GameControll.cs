using UnityEngine;

public class GameControll : MonoBehaviour {

    public static bool candyMode;

    private float candyTime;

	// Update is called once per frame
	void Update () {
        if (candyTime > 0)
        {
            candyTime -= Time.deltaTime;
        }

        // Candy mode lasts while candy time is left.
        candyMode = candyTime > 0;
	}

    void AddCandyTime(int time)
    {
        candyTime += time;
    }
}
