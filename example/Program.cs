// Does the engine's part for the scripts in src/: builds the scene and plays a frame of 1/60 s per character read.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Load builds the scene, and Main then steps it one frame per character read from standard input.
/// </summary>
public class Program
{
    /// <summary>
    /// The static scene is cleared first, so each call starts from the same four objects in a fixed
    /// order: Logic, Timer, Stopper, Speed, at indices 0 to 3. Spawned pipes follow from index 4.
    /// </summary>
    public static BirdScript Load()
    {
        GameObject.scene.Clear();
        var logic = Add("Logic").AddComponent<LogicScript>();
        logic.scoretext = logic.gameObject.AddComponent<Text>();
        logic.scoretext.text = "0";
        // The game-over screen is never added to the scene, so Frame does not run it. It starts
        // inactive, so Main prints no GAME OVER until LogicScript.GameOver activates it.
        logic.gameoverscreen = new GameObject { activeSelf = false };
        var clock = Add("Timer").AddComponent<time_played>();
        clock.time_clock = clock.gameObject.AddComponent<Text>();
        var bird = Add("Stopper").AddComponent<BirdScript>();
        bird.gameObject.layer = 3;
        bird.myRigidBody = bird.gameObject.AddComponent<Rigidbody2D>();
        bird.gameObject.AddComponent<Collider2D>();
        bird.flapstrength = 5;
        var spawner = Add("Speed").AddComponent<SpawnPipes>();
        spawner.transform.position = new Vector3(30, 0, 0);
        // The pipe template stays out of the scene, so only the copies that Instantiate makes are
        // stepped and checked here. Each copy carries a clone of both components.
        spawner.pipe = new GameObject();
        spawner.pipe.AddComponent<pipemove>();
        spawner.pipe.AddComponent<point_trigger_script>();
        return bird;
    }

    static GameObject Add(string tag)
    {
        var obj = new GameObject { tag = tag };
        GameObject.scene.Add(obj);
        return obj;
    }

    public static void Main()
    {
        var bird = Load();
        var met = new HashSet<GameObject>();
        // Console.Read returns -1 at end of input, which ends the loop. Frames count from 1, so
        // the status line prints after every 60th frame, once per simulated second.
        for (int frame = 1, key; (key = Console.Read()) >= 0; frame++)
        {
            // A space presses the key for this frame, and any other character clears it.
            Input.pressed = key == ' ' ? KeyCode.Space : null;
            GameObject.Frame(1f / 60);
            var y = bird.myRigidBody.position.y;
            // This picks each pipe that has reached x ≤ 0. met.Add returns true only the first
            // time it sees a pipe, so each pipe is tested once.
            foreach (var pipe in GameObject.scene.Where(o => o.GetComponent<pipemove>() != null && o.transform.position.x <= 0 && met.Add(o)))
            {
                // A bird within 5 units of the pipe's y passes through. For example, bird y 2 and
                // pipe y -2.5 give 4.5, so the pipe gets the bird's collider as a trigger.
                // Otherwise the bird gets a collision.
                if (Math.Abs(y - pipe.transform.position.y) <= 5)
                {
                    pipe.SendMessage("OnTriggerEnter2D", bird.gameObject.GetComponent<Collider2D>());
                }
                else
                {
                    bird.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D());
                }
            }
            if (frame % 60 == 0)
            {
                var over = bird.logic.gameoverscreen.activeSelf ? " GAME OVER" : "";
                // This prints the clock text, the score text and the bird's y to one decimal, for
                // example "00:05.00 0 23.9".
                Console.WriteLine($"{bird.clock.time_clock.text} {bird.logic.scoretext.text} {y:0.0}{over}");
            }
        }
    }
}
