// The start: does the editor's part (wires the scene as the inspector would) and the player's
// (presses the start button, then meets each tag or runs each number of seconds given).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

SaglikveSkor shark = Program.Wire();
shark.BaslangicNesnleriAcmaF();
foreach (string arg in args)
{
    if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
    {
        Engine.Run(seconds);
    }
    else
    {
        Program.Meet(shark, arg);
    }
    ScoreSave score = shark.lvlman;
    Console.WriteLine(FormattableString.Invariant($"{arg}: fill {shark.saglikBari.fillAmount:F2} {shark.saglikBari.color} | {score.CoinText.text} | {score.CoinBest.text} | {score.GameOverCoins.text} | game over {shark.Gameover.activeSelf} | start {shark.BaslangicNesnleriAcma[0].activeSelf} | heart {shark.HeartPointMove} gold {shark.FishGoldCointMove} green {shark.FishGreenCointMove} mouth {shark.PlayerSharkAgiz}"));
}

public partial class Program
{
    // The scene as the inspector wires it: the player shark, its bar, the hidden Game over panel,
    // the level manager with its labels, and one hidden start object that Game over hides again.
    public static SaglikveSkor Wire()
    {
        GameObject player = new GameObject("PlayerShark") { tag = "PlayerShark" };
        player.AddComponent<Collider2D>();
        player.AddComponent<SpriteRenderer>();
        SaglikveSkor shark = player.AddComponent<SaglikveSkor>();
        shark.saglikBari = new GameObject("HealthBar").AddComponent<Image>();
        shark.Gameover = new GameObject("GameOver");
        shark.Gameover.SetActive(false);
        shark.lvlman = new GameObject("LevelManager").AddComponent<ScoreSave>();
        shark.lvlman.CoinText = new GameObject("CoinText").AddComponent<Text>();
        shark.lvlman.CoinBest = new GameObject("CoinBest").AddComponent<Text>();
        shark.lvlman.GameOverCoins = new GameObject("GameOverCoins").AddComponent<Text>();
        GameObject play = new GameObject("Play");
        play.SetActive(false);
        shark.BaslangicNesnleriAcma = new[] { play };
        shark.GameOverKaybetDizi = new[] { play };
        return shark;
    }

    // Makes a thing with the tag (a fish with its coin sound), lets the shark touch it and runs one step.
    public static GameObject Meet(SaglikveSkor shark, string tag)
    {
        GameObject thing = new GameObject(tag) { tag = tag };
        thing.AddComponent<Collider2D>();
        if (tag == "FishGold" || tag == "FishGreen")
        {
            thing.AddComponent<ScorePoint>().CoinSound = new AudioClip { name = "Coin" };
        }
        Engine.Touch(shark.gameObject, thing);
        Engine.Run(0.02f);
        return thing;
    }
}
