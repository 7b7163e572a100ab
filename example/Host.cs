// Example host, the program's start: does the Unity engine's part.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using static System.Reflection.BindingFlags;

public static class Host
{
    public static ball_movement ball;
    public static movement paddle;
    public static gameAudio audio;

    public static void Main()
    {
        // Build is subscribed first because LoadScene raises sceneLoaded inside the call, so the
        // static fields are filled before the first line is read.
        SceneManager.sceneLoaded += Build;
        SceneManager.LoadScene("pong");
        // Each input line is one frame; ReadLine gives null at end of input, which ends the loop
        // and Main.
        while (Console.ReadLine() is string line)
        {
            Console.WriteLine(Frame(line));
        }
    }

    public static void Build(Scene scene)
    {
        ball = new() { speed = 5, rb = new(), score1 = new() { text = "0" }, score2 = new() { text = "0" }, gameOver = new(), win = new() };
        ball.gameOver.SetActive(false);
        paddle = new() { speed = 8, rb = new(), move = new() };
        audio = new() { bakcground = new() { name = "background" }, collide = new() { name = "collide" }, death = new() { name = "death" } };
        // As Unity's loader sets them:
        foreach (string source in new[] { "music", "sfx" })
        {
            // music and sfx are non-public fields of gameAudio, so they are set by reflection; a
            // name that does not match makes GetField return null and SetValue throw.
            typeof(gameAudio).GetField(source, Instance | NonPublic).SetValue(audio, new AudioSource());
        }
        ball.SendMessage("Start");
        audio.SendMessage("Start");
    }

    public static string Frame(string line)
    {
        // w gives (0,1), s gives (0,-1) and any other line (0,0), so the paddle stops on any frame
        // without w or s.
        paddle.move.action.value = new(0, line == "w" ? 1 : line == "s" ? -1 : 0);
        if (line == "reset")
        {
            ball.gameReset();
        }
        else if (line == "collide" || line == "death")
        {
            audio.PlaySFX(line == "collide" ? audio.collide : audio.death);
        }
        else if (line.Length > 1)
        {
            ball.SendMessage("OnTriggerEnter2D", new Collider2D { gameObject = new() { name = line } });
        }
        paddle.SendMessage("Update");
        paddle.SendMessage("FixedUpdate");
        Vector2 v = ball.rb.linearVelocity;
        // Invariant culture keeps the decimal point a dot, and 0.# drops a zero fraction, so 8
        // prints as 8 and 2.5 as 2.5.
        string status = FormattableString.Invariant($"{ball.score1.text}-{ball.score2.text} ball {v.x:0.#},{v.y:0.#} paddle {paddle.rb.linearVelocity.y:0.#}");
        return ball.gameOver.activeSelf ? status + " " + ball.win.text : status;
    }
}
