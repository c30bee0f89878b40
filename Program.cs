// Does the engine's part: builds the scenes, wires the scripts and plays one frame per line.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game
{
    /// <summary>
    /// Name of the loaded scene; Frame returns it alone when that scene has no player.
    /// </summary>
    string scene;
    GameObject title, camera, player;
    Manager manager;
    /// <summary>
    /// Objects overlapping the player as of the last frame. Whether an object is in this set
    /// decides between OnTriggerEnter2D and OnTriggerStay2D, and whether OnTriggerExit2D is sent
    /// once it leaves.
    /// </summary>
    readonly HashSet<GameObject> touching = new();

    static void Main()
    {
        var game = new Game();
        // Each input line is one frame, and the loop ends at end of input.
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(game.Frame(line));
    }

    public Game() => Load("MainScene");

    /// <summary>
    /// The Collider2D is what Frame looks for when it tests an object for overlap with the player.
    /// </summary>
    static GameObject Zone(string name, float x, float y)
    {
        var zone = new GameObject(name);
        zone.transform.position = new Vector3(x, y, 0);
        zone.AddComponent<Collider2D>();
        return zone;
    }

    void Load(string name)
    {
        scene = name;
        SceneManager.requested = null;
        // Every object of the previous scene is dropped. touching and player are reset so that no
        // exit message or printed state refers to an object that is gone.
        GameObject.all.Clear();
        touching.Clear();
        player = null;
        // Credits holds a single object and no player, so Frame returns just the scene name there.
        if (name == "Credits")
            new GameObject(name).AddComponent<ChangeScene>();
        else if (name == "MainScene")
        {
            title = new GameObject("Title");
            title.AddComponent<FirstScene>();
            camera = new GameObject("Camera");
            camera.transform.position = new Vector3(0, 0, -10);
            var canvas = new GameObject("Canvas");
            manager = canvas.AddComponent<Manager>();
            manager.canvas = canvas;
            manager.text = canvas.AddComponent<TMP_Text>();
            manager.image = canvas.AddComponent<Image>();
            var dialogue = new GameObject("Dialogue").AddComponent<Dialogue>();
            dialogue.manager = manager;
            var portrait = new Sprite { name = "Old man" };
            dialogue.dialogueTemplate = new[] { new DialogueTemplate { text = "Hello", sprite = portrait }, new DialogueTemplate { text = "Bye", sprite = portrait } };

            player = Zone("Player", 0, 0);
            player.tag = "Player";
            player.AddComponent<AudioSource>();
            var movement = player.AddComponent<Movement>();
            movement.rb = player.AddComponent<Rigidbody2D>();
            movement.spriteRenderer = player.AddComponent<SpriteRenderer>();
            movement.flipRight = movement.spriteRenderer.sprite = new Sprite { name = "facing right" };
            movement.flipLeft = new Sprite { name = "facing left" };
            movement.speed = 5;

            // Zones sit 1.05 from the origin on one axis, just outside the overlap range of 1 used
            // in Frame, so at the start the player touches none. At x = 0.1, |0.1 - 1.05| = 0.95,
            // and the old man starts overlapping.
            var oldMan = Zone("Old man", 1.05f, 0).AddComponent<Trigger>();
            oldMan.isDialogue = oldMan.canInteract = true;
            oldMan.dialogue = dialogue;
            oldMan.manager = manager;
            var switchZone = Zone("Switch", -1.05f, 0);
            var switchTrigger = switchZone.AddComponent<Trigger>();
            switchTrigger.canInteract = true;
            switchTrigger.function = switchZone.AddComponent<Function>();
            switchTrigger.manager = manager;
            var door = Zone("Door", 0, 1.05f).AddComponent<ChangeScreen>();
            door.transformPlayer = player.transform;
            door.transformCamera = camera.transform;
            door.xPlayer = door.xCamera = 20;
            door.yPlayer = -3;
            door.xScale = door.yScale = 2;
        }
        // Start goes out only after every field above is set, so each script's Start sees its
        // references in place.
        Send("Start");
    }

    static void Send(string methodName)
    {
        // A copy is walked, so handlers that create or destroy objects do not change the list
        // during the loop.
        foreach (var gameObject in GameObject.all.ToArray())
            gameObject.SendMessage(methodName);
    }

    public string Frame(string line)
    {
        // Keeping the previous frame's set lets Input.GetButtonDown report a button only on the
        // first of consecutive frames that hold it; "Pedo|Pedo" is down in frame one only.
        Input.before = Input.held;
        // An empty line holds no real button, so it releases every button.
        Input.held = new HashSet<string>(line.Split(' '));
        Send("Update");
        Send("FixedUpdate");
        // Null when the scene has no player, which skips every object in the overlap pass below.
        var collider = player?.GetComponent<Collider2D>();
        foreach (var other in GameObject.all.ToArray())
        {
            if (collider == null || other == player || other.GetComponent<Collider2D>() == null)
                continue;
            Vector3 p = player.transform.position, o = other.transform.position;
            // Overlap is a square test: both axis distances must be under 1.
            if (Math.Abs(p.x - o.x) < 1 && Math.Abs(p.y - o.y) < 1)
                other.SendMessage(touching.Add(other) ? "OnTriggerEnter2D" : "OnTriggerStay2D", collider);
            else if (touching.Remove(other))
                other.SendMessage("OnTriggerExit2D", collider);
        }
        // A scene requested during this frame's messages loads only here, after all of them have
        // run, so the state returned is that of the new scene.
        if (SceneManager.requested != null)
            Load(SceneManager.requested);
        if (player == null)
            return scene;
        // " title" shows while the Title object is still in GameObject.all.
        var state = $"MainScene{(GameObject.all.Contains(title) ? " title" : "")} player {player.transform.position} scale {player.transform.localScale} {player.GetComponent<SpriteRenderer>().sprite.name} camera {camera.transform.position}";
        // Dialogue text and portrait name are appended only while the canvas is active.
        return manager.canvas.activeSelf ? state + $" says \"{manager.text.text}\" ({manager.image.sprite.name})" : state;
    }
}
