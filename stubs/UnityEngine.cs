// Stand-in for the Unity engine: only the members that the game's scripts call, with a plain scene
// (a list of objects) that example/ runs. No physics, sound or drawing: the start hands in keys and collisions.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public class Object {
        /// <summary>
        /// Position and rotation are ignored here, unlike Unity, which places the copy at them.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            foreach (Component c in source.components) {
                Component clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            GameObject.scene.Add(copy);
            return copy;
        }
        /// <summary>
        /// Removes the object at once, unlike Unity, which destroys it only at the end of the
        /// current frame.
        /// </summary>
        public static void Destroy(Object obj) {
            GameObject.scene.Remove((GameObject)obj);
        }
    }

    public class GameObject : Object {
        public static List<GameObject> scene = new List<GameObject>();
        public string name;
        public string tag = "Untagged";
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();
        public GameObject(string name, params Type[] types) {
            this.name = name;
            foreach (Type t in types) {
                Component c = (Component)Activator.CreateInstance(t);
                c.gameObject = this;
                components.Add(c);
            }
        }
        public T GetComponent<T>() where T : Component {
            return components.Find(c => c is T) as T;
        }
    }

    public class Component : Object {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
    }
    public class MonoBehaviour : Component { }
    public class Transform { public Quaternion rotation = Quaternion.identity; }
    public class Rigidbody : Component {
        /// <summary>
        /// Does nothing here, unlike Unity, which pushes the body; only collisions typed in move
        /// the game on.
        /// </summary>
        public void AddForce(float x, float y, float z) { }
        public void Sleep() { }
    }
    public class AudioSource : Component {
        /// <summary>
        /// Plays nothing here, unlike Unity.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
    }
    public class Collider : Component { }
    public class Collision { public GameObject gameObject; }
    public class AudioClip : Object { }
    public class GUISkin : Object { }

    public static class Time {
        public static float timeScale = 1;
        // 50 frames a second, scaled as in Unity: a pause (timeScale 0) stops the clocks.
        public static float deltaTime { get { return 0.02f * timeScale; } }
    }
    public static class Mathf {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
    }
    public static class Random {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
    }
    public static class Debug {
        public static void Log(object message) { Console.WriteLine(message); }
    }
    public static class Application {
        public static int loadedLevel;
        // the level asked for in this frame, swapped in by the start after the frame; -1 for none
        public static int levelToLoad = -1;
        public static void LoadLevel(int index) { levelToLoad = index; }
    }
    public static class PlayerPrefs {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
    }
    public static class Input {
        public static string keyDown;
        public static bool GetKeyDown(string name) { return name == keyDown; }
    }
    public static class Screen {
        public static int width = 1920;
        public static int height = 1080;
    }
    public static class GUI {
        public static GUISkin skin;
        public static Matrix4x4 matrix;
        public static Color color;
        public static List<string> labels = new List<string>();
        /// <summary>
        /// Only records the text for the runner to print, unlike Unity, which draws it.
        /// </summary>
        public static void Label(Rect position, string text) { labels.Add(text); }
    }
    public struct Matrix4x4 {
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4(); }
    }
    public struct Vector3 {
        public Vector3(float x, float y, float z) { }
    }
    public struct Quaternion { public static Quaternion identity; }
    public struct Rect {
        public Rect(float x, float y, float width, float height) { }
    }
    public struct Color { public static Color green, red, white; }
}
