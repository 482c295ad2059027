// One test a job of the game, through its real scripts wired as the example wires them. The
// tests share the stand-in's clock and objects, so they stay in one class and never run in parallel.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test wires its own scene. The old
    /// objects stay in Engine.scene, which is why Dispose deactivates them.
    /// </summary>
    SaglikveSkor shark = Program.Wire();

    public GameTests()
    {
        // Scripts get Start only at the first Touch or Run, so any PlayerPrefs they read at start
        // are read after this delete, from an empty store.
        File.Delete(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
    }

    // Silences this test's shark and level manager, so they leave the next test alone.
    public void Dispose()
    {
        // Send skips scripts on inactive objects and Run drops their waiting coroutines, so these
        // objects stop reacting in later steps.
        shark.gameObject.SetActive(false);
        shark.lvlman.gameObject.SetActive(false);
    }

    [Fact]
    public void StartOfPlayShowsTheStartObjectsAndAFullGreenBar()
    {
        shark.BaslangicNesnleriAcmaF();
        Assert.True(shark.BaslangicNesnleriAcma[0].activeSelf);
        Engine.Run(1f);
        Assert.Equal(1f, shark.saglikBari.fillAmount);
        Assert.Equal(Color.green, shark.saglikBari.color);
    }

    [Fact]
    public void EatingFishAddsCoinsWithTheCoinSound()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // Each of the two fish must add gemPoins: 3 + 3 = 6.
        shark.gemPoins = 3;
        GameObject gold = Program.Meet(shark, "FishGold");
        GameObject green = Program.Meet(shark, "FishGreen");
        Assert.Equal(6, shark.lvlman.score);
        Assert.False(gold.activeSelf || green.activeSelf);
        Assert.Equal(2, Regex.Matches(output.ToString(), "sound Coin .* volume 0.3\n").Count);

        GameObject fish = new GameObject("Fish") { tag = "FishGold" };
        fish.AddComponent<ScorePoint>();
        GameObject other = new GameObject("Other") { tag = "RedShark" };
        other.AddComponent<Collider2D>();
        output.GetStringBuilder().Clear();
        // The fish's ScorePoint gets a collider whose tag is not PlayerShark, so the fish must
        // stay and play nothing.
        Engine.Touch(other, fish);
        Engine.Run(0.02f);
        Assert.True(fish.activeSelf);
        Assert.Empty(output.ToString());
    }

    [Fact]
    public void DamageEasesTheBarAndTurnsItRed()
    {
        Program.Meet(shark, "RedShark");
        // Meet already ran one step, so these are the bar after one and then two steps, compared
        // to 4 decimal places.
        Assert.Equal(0.9175, shark.saglikBari.fillAmount, 4);
        Engine.Run(0.02f);
        Assert.Equal(0.855625, shark.saglikBari.fillAmount, 4);
        Assert.Equal(0.33, shark.saglikBari.color.r, 4);
        Assert.Equal(0.67, shark.saglikBari.color.g, 4);
        Program.Meet(shark, "Disari");
        Engine.Run(5f);
        Assert.Equal(0.65, shark.saglikBari.fillAmount, 4);
    }

    [Fact]
    public void HeartsHealUpToTheMaximum()
    {
        Program.Meet(shark, "RedShark");
        GameObject heart = Program.Meet(shark, "Heart");
        Assert.False(heart.activeSelf);
        Engine.Run(5f);
        Assert.Equal(0.87, shark.saglikBari.fillAmount, 4);
        Program.Meet(shark, "Heart");
        Engine.Run(5f);
        Assert.Equal(1, shark.saglikBari.fillAmount, 4);
    }

    [Fact]
    public void TheFourthRedSharkEndsTheGame()
    {
        shark.BaslangicNesnleriAcmaF();
        // Each hit gets 250 steps to settle, so the fourth hit is the first to end the game.
        for (int hit = 0; hit < 3; hit++)
        {
            Program.Meet(shark, "RedShark");
            Engine.Run(5f);
        }
        Assert.False(shark.Gameover.activeSelf);
        // Wire puts the one Play object in both arrays, so the start object shown above is the one
        // Game over must hide.
        Assert.True(shark.GameOverKaybetDizi[0].activeSelf);
        Program.Meet(shark, "RedShark");
        Engine.Run(1f);
        Assert.True(shark.Gameover.activeSelf);
        Assert.False(shark.GameOverKaybetDizi[0].activeSelf);
    }

    [Fact]
    public void LabelsShowTheCoinsAndTheBestThatOutlivesAGame()
    {
        Program.Meet(shark, "FishGold");
        Assert.Equal("Coins : 1", shark.lvlman.CoinText.text);
        Assert.Equal("Coins : 1", shark.lvlman.GameOverCoins.text);
        Assert.Equal("Best Coins : 0", shark.lvlman.CoinBest.text);
        // The best label catches up one step after the coin.
        Engine.Run(0.02f);
        Assert.Equal("Best Coins : 1", shark.lvlman.CoinBest.text);

        Dispose();
        shark = Program.Wire();
        // No new delete runs here, so the PlayerPrefs file keeps the best of 1. Two steps let the
        // new scripts start and write their labels.
        Engine.Run(0.04f);
        Assert.Equal("Coins : 0", shark.lvlman.CoinText.text);
        Assert.Equal("Best Coins : 1", shark.lvlman.CoinBest.text);
    }

    [Fact]
    public void FlagsResetOnTheirTimersAndUnknownTagsChangeNothing()
    {
        Program.Meet(shark, "FishGreen");
        Assert.True(shark.PlayerSharkAgiz && shark.FishGreenCointMove);
        Assert.False(shark.FishGoldCointMove);
        // With Meet's step, 14 steps (0.28 s) keep the mouth flag and the 15th step (0.30 s)
        // clears it. The green flag lasts until the 65th step, 1.30 s after the touch.
        Engine.Run(0.26f);
        Assert.True(shark.PlayerSharkAgiz);
        Engine.Run(0.02f);
        Assert.False(shark.PlayerSharkAgiz);
        Engine.Run(0.98f);
        Assert.True(shark.FishGreenCointMove);
        Engine.Run(0.02f);
        Assert.False(shark.FishGreenCointMove);
        Engine.Run(3f);

        Program.Meet(shark, "Disari");
        // Meet's step plus 233 more keep the heart flag set, and it clears on the 235th step, 4.70
        // s after the touch.
        Engine.Run(4.66f);
        Assert.True(shark.HeartPointMove);
        Engine.Run(0.02f);
        Assert.False(shark.HeartPointMove);

        float fill = shark.saglikBari.fillAmount;
        Program.Meet(shark, "Rock");
        Engine.Run(5f);
        // An unknown tag leaves both the bar and the score of 1 from the green fish as they were.
        Assert.Equal(fill, shark.saglikBari.fillAmount, 4);
        Assert.Equal(1, shark.lvlman.score);
    }
}
