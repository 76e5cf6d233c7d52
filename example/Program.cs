// The start: does Unity's part for the game's scripts and no more. It builds the levels as the game's
// scenes hold them, runs their frames (50 a second) and hands in the keys and collisions typed in.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program {
    static HashSet<Component> started = new HashSet<Component>();

    public static void Main() {
        LoadLevel(0);
        Frame();
        Print();
        string line;
        while ((line = Console.ReadLine()) != null) {
            string[] words = line.Trim().Split(' ');
            string arg = words.Length > 1 ? words[1] : "";
            if (words[0] == "wait") Wait(float.Parse(arg, CultureInfo.InvariantCulture));
            if (words[0] == "key") Key(arg);
            if (words[0] == "hit") Hit(arg);
            if (words[0] == "exit") Exit(arg);
            Print();
        }
    }

    // Builds a level as its scene holds it, and calls Awake; OnDestroy on the level left.
    public static void LoadLevel(int level) {
        Send("OnDestroy");
        GameObject.scene.Clear();
        started.Clear();
        GUI.labels.Clear();
        Application.loadedLevel = level;
        if (level == 0) {
            Add("Menu", typeof(MenuScript), typeof(PurchaseManager));
        }
        if (level == 1) {
            Add("GUI", typeof(GUIScript), typeof(ControlScript));
            RandomBlockScript blocks = Add("Blocks", typeof(RandomBlockScript)).GetComponent<RandomBlockScript>();
            blocks.Block = new GameObject("Block", typeof(blockScript));
            blocks.Block.tag = "wall";
            blocks.NullBlock = new GameObject("NullBlock");
            Add("ball", typeof(Rigidbody), typeof(AudioSource), typeof(ballScript));
            Add("bar").tag = "bar";
            Add("cube_4", typeof(Collider)).tag = "cube_4";
        }
        if (level == 2) {
            Add("Stage", typeof(GUIScript2));
        }
        Send("Awake");
    }

    static GameObject Add(string name, params Type[] components) {
        GameObject o = new GameObject(name, components);
        GameObject.scene.Add(o);
        return o;
    }

    // One frame: Start before an object's first Update, then Update and OnGUI; a level asked for
    // is swapped in after the frame.
    public static void Frame() {
        GUI.labels.Clear();
        foreach (GameObject o in GameObject.scene.ToArray()) {
            foreach (Component c in o.components) {
                if (started.Add(c)) Call(c, "Start", null);
            }
        }
        Send("Update");
        Send("OnGUI");
        Input.keyDown = null;
        int level = Application.levelToLoad;
        if (level >= 0) {
            Application.levelToLoad = -1;
            Print();
            LoadLevel(level);
        }
    }

    public static void Wait(float seconds) {
        for (int i = (int)Math.Round(seconds * 50); i > 0; i--) Frame();
    }

    public static void Key(string name) {
        Input.keyDown = name;
        Frame();
    }

    public static void Hit(string tag) {
        GameObject ball = Ball(), other = Find(tag);
        if (other == null) return;
        Send(ball, "OnCollisionEnter", new Collision { gameObject = other });
        Send(other, "OnCollisionEnter", new Collision { gameObject = ball });
        Frame();
    }

    public static void Exit(string tag) {
        GameObject other = Find(tag);
        if (other == null) return;
        Send(Ball(), "OnTriggerExit", other.GetComponent<Collider>());
        Frame();
    }

    public static GameObject Find(string tag) {
        return GameObject.scene.Find(o => o.tag == tag);
    }

    static GameObject Ball() {
        return GameObject.scene.Find(o => o.name == "ball");
    }

    static void Send(string message) {
        foreach (GameObject o in GameObject.scene.ToArray()) Send(o, message, null);
    }

    static void Send(GameObject o, string message, object arg) {
        foreach (Component c in o.components) Call(c, message, arg);
    }

    // Calls a script's message by name, as Unity does, passing the argument where it takes one.
    static void Call(Component c, string message, object arg) {
        var method = c.GetType().GetMethod(message);
        if (method == null) return;
        method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { arg });
    }

    static void Print() {
        Console.WriteLine("level " + Application.loadedLevel + ":" + string.Join(" |", GUI.labels));
    }
}
