/*
 * Tests that drive the Pong scripts through Host.Frame and check its status line or the captured
 * console output. xUnit makes a new instance for each test, so the constructor runs once per test.
 * It sends console output to a fresh StringWriter and calls Build, so each test starts at 0-0 with
 * a served ball, and the stubs' audio lines land in that writer.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PongTests
{
    private readonly StringWriter output = new();

    public PongTests()
    {
        Console.SetOut(output);
        Host.Build(default);
    }

    [Fact]
    public void ServeLeavesAtSpeed()
    {
        Assert.Equal(5, Math.Abs(Host.ball.rb.linearVelocity.x));
    }

    [Fact]
    public void WallsScoreForTheOtherPlayer()
    {
        Assert.StartsWith("0-1 ", Host.Frame("wall l"));
        Assert.StartsWith("1-1 ", Host.Frame("wall r"));
    }

    [Fact]
    public void OtherTriggerRecentresWithoutScoring()
    {
        Host.ball.transform.position = new Vector3(3, 2, 0);
        Assert.StartsWith("0-0 ", Host.Frame("net"));
        Assert.Equal(0, Host.ball.transform.position.x);
    }

    [Fact]
    public void TenthPointWinsAndStopsTheBall()
    {
        for (int i = 0; i < 9; i++)
        {
            Host.Frame("wall l");
        }
        Assert.False(Host.ball.gameOver.activeSelf);
        // The tenth point is expected to show the ball stopped at 0,0, with the win text appended.
        Assert.Equal("0-10 ball 0,0 paddle 0 player 2 has won", Host.Frame("wall l"));
    }

    [Fact]
    public void PaddleFollowsInput()
    {
        Assert.EndsWith("paddle 8", Host.Frame("w"));
        Assert.EndsWith("paddle -8", Host.Frame("s"));
    }

    [Fact]
    public void ResetReloadsTheScene()
    {
        // Main reads these two lines, and then ReadLine gives null, so Main returns before Frame
        // checks the score.
        Console.SetIn(new StringReader("wall r\nreset\n"));
        Host.Main();
        Assert.StartsWith("0-0 ", Host.Frame(""));
    }

    [Fact]
    public void AudioPlaysMusicThenEffectsInOrder()
    {
        Host.Frame("death");
        Host.Frame("collide");
        Assert.Equal("play background\nplay one shot death\nplay one shot collide\n", output.ToString());
    }
}
