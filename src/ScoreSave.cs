/*
 * Shows the coin score on three labels each frame and saves it as the best under "AllFish" once it
 * is exceeded.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScoreSave : MonoBehaviour
{
    public int score;
    public Text CoinText;
    public Text CoinBest;
    public Text GameOverCoins;
    void Update()
    {
        GameOverCoins.text = "Coins : " + score;
        CoinText.text = "Coins : " + score;
        CoinBest.text = "Best Coins : " + PlayerPrefs.GetInt("AllFish");
        // An absent key reads as 0, so any positive first score is saved.
        if (score > PlayerPrefs.GetInt("AllFish"))
        {
            PlayerPrefs.SetInt("AllFish", score);
        }
    }
    public void AddPoint(int points)
    {
        score += points;
    }
}
