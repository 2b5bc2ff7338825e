// The engine's part: builds each scene's objects, runs frames and sends events, a line of input a step.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Example
{
    /// <summary>
    /// Lives outside every scene; input words not matched below go to its RestartStart by name, so
    /// a line naming a button's method presses it.
    /// </summary>
    static GameObject buttons = new("", new RestartStart());
    static GameObject player, trigger, wtext;
    static Transform cam;
    static Text score;
    static Transform[] obstacles;

    public static void Main()
    {
        // Build indexes are positions in this array, so LoadScene(0) opens Menu.
        SceneManager.scenes = new[] { "Menu", "Level1", "Level2", "Level3", "End", "Infinite", "InfiniteMenu" };
        SceneManager.sceneLoaded = Build;
        SceneManager.LoadScene(0);
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var word = line.Split(' ');
            // a, d and - hold that key for some frames; - holds none, since GetKey only matches
            // the held name. hit needs a second word and collides the player with a fresh object
            // tagged by it.
            if (word[0] is "a" or "d" or "-")
            {
                Input.held = word[0];
                // No count means one frame, so d 5 runs five frames with d held.
                for (int i = word.Length > 1 ? int.Parse(word[1]) : 1; i > 0; i--)
                    Engine.Frame();
            }
            else if (word[0] == "hit" && player != null)
                player.SendMessage("OnCollisionEnter", new Collision { collider = new Collider { gameObject = new GameObject(word[1]) } });
            else if (word[0] == "fall" && player != null)
                player.transform.position += new Vector3(0, -1, 0);
            else if (word[0] == "finish")
                trigger?.SendMessage("OnTriggerEnter");
            else if (word[0] == "done")
                wtext?.SendMessage("AtCompletion");
            else
                buttons.SendMessage(word[0]);
            // One status line follows each command, after anything scripts logged during it.
            Print();
        }
    }

    static void Build(Scene scene)
    {
        // Clears the last scene's references, so menus, which build nothing here, print only their
        // name.
        player = trigger = wtext = null;
        obstacles = null;
        var level = scene.name.StartsWith("Level");
        if (!level && scene.name != "Infinite")
            return;
        var rb = new Rigidbody();
        // The same Text goes to the unnamed object, to TextUpdate and to the score field that
        // Print reads.
        var tupdate = new TextUpdate { score = score = new Text { text = "0" } };
        new GameObject("", score, tupdate);
        if (level)
        {
            var move = new Movement { rb = rb, tupdate = tupdate };
            player = new("Player", rb, move, new LevelMovement { rb = rb }, new Collsion { Move = move, tupdate = tupdate });
            wtext = new("", new atLevelComplete());
            // Starts hidden; Print adds won once it is active again.
            wtext.SetActive(false);
            trigger = new("", new WinS { wtext = wtext });
        }
        else
        {
            var move = new MovementIn { rb = rb, tupdate = tupdate };
            player = new("Player", rb, move, new CollsionInfinite { Move = move, tupdate = tupdate });
            // One obstacle per lane x -4, 0, 4 at z 30, 60, 90, and a spawner per lane at z 100,
            // all at y 1 through At.
            obstacles = new[] { At("Obstacles", -4, 30), At("Obstacles", 0, 60), At("Obstacles", 4, 90) };
            var spawners = new[] { At("", -4, 100), At("", 0, 100), At("", 4, 100) };
            new GameObject("", new ObstacleMovement { obstacles = obstacles, v3 = new(0, 0, -1) }, new Spawning { spawners = spawners, obstacles = obstacles });
        }
        player.transform.position = new(0, 1, 0);
        // The camera starts at the player's (0, 1, 0) plus the backup offset (0, 1, -5), which
        // matches the position set next.
        cam = new GameObject("", new FollowPlayer { player = player.transform, backup = new(0, 1, -5) }).transform;
        cam.position = new(0, 2, -5);
    }

    static Transform At(string tag, float x, float z)
    {
        var t = new GameObject(tag).transform;
        t.position = new(x, 1, z);
        return t;
    }

    static void Print()
    {
        var line = SceneManager.GetActiveScene().name;
        if (player != null)
            line += $" player {player.transform.position} camera {cam.position} score {score.text}" + (wtext?.activeSelf == true ? " won" : "")
                + (obstacles == null ? "" : " obstacles " + string.Join(" ", obstacles.Select(o => o.position.z)));
        Console.WriteLine(line);
    }
}
