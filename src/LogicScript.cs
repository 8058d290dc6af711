/*
 * Keeps the player's score, copies it into a Text after each change, and shows the game-over
 * object when asked.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogicScript : MonoBehaviour
{
    public int playerscore;
    public Text scoretext;
    public GameObject gameoverscreen;

    public void addScore(int points)
    {
        playerscore = playerscore + points;
        scoretext.text = playerscore.ToString();
    }

    public void GameOver()
    {
        gameoverscreen.SetActive(true);
    }
}
