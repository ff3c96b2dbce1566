/*
 * Keeps a static running total that AddPoint adds the given points to.
 */
using UnityEngine;

public class Score : MonoBehaviour {

    public static int score;

    public static void AddPoint(int points)
    {
        score += points;
    }
}
