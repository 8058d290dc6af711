/*
 * xUnit tests that drive the scene built by Program.Load, either through Main or through direct
 * Frame calls, and check the clock text, score, pipe spawning and object counts. xUnit creates a
 * new instance for each test, so the field initializer rebuilds the static scene before every
 * test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static UnityEngine.GameObject;

public class GameTests
{
    BirdScript bird = Program.Load();

    [Theory]
    [InlineData(' ', 300, "00:05.00 0 23.9")]
    [InlineData('.', 780, "00:06.02 0 -830.0 GAME OVER")]
    public void StartFlapsAndStopsAtContact(char key, int frames, string line)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Each character is one frame of 1/60 s, so 300 frames make the 5 seconds shown as
        // "00:05.00".
        Console.SetIn(new StringReader(new string(key, frames)));
        Program.Main();
        Assert.Contains(line, output.ToString());
        // Main calls Load again, so this count is the four base objects plus two pipes still in
        // the scene.
        Assert.Equal(6, scene.Count);
    }

    [Fact]
    public void Clock()
    {
        for (int i = 0; i < 75; i++)
        {
            Frame(1);
        }
        Assert.Equal("01:15.00", bird.clock.time_clock.text);
    }

    [Fact]
    public void PipesSpawnMoveAndSpeedUp()
    {
        // Index 3 is the spawner, the fourth object that Load adds.
        var spawner = scene[3].GetComponent<SpawnPipes>();
        spawner.speed_tick = 9;
        Frame(3);
        Frame(1);
        Assert.Equal(5, scene.Count);
        Frame(0);
        Frame(0);
        scene[4].transform.position.x = -31;
        Frame(1);
        Assert.Equal((5, 21f, 9 + 1f / 3, 3.8f), (scene.Count, scene[4].transform.position.x, spawner.speed_tick, spawner.spawnrate));
        Assert.InRange(scene[4].transform.position.y, -10, 10);
    }

    [Fact]
    public void Scoring()
    {
        Frame(0);
        Frame(0);
        // The first message carries the bird's collider and the second a foreign one. Only one
        // point is expected.
        scene[4].SendMessage("OnTriggerEnter2D", bird.gameObject.GetComponent<Collider2D>());
        scene[4].SendMessage("OnTriggerEnter2D", new Collider2D { gameObject = new GameObject() });
        Assert.Equal("1", bird.logic.scoretext.text);
    }
}
