/*
 * Handles the game level's pause keys through two static flags that other scripts read. Escape
 * sets pauseGame unless the round is over, won or out of time; while Back_Menu is set, 'o' resumes
 * and 'a' returns to the menu.
 */
using System;
using UnityEngine;
[System.Serializable]
public class ControlScript : MonoBehaviour {
    [System.NonSerialized]
    public static bool pauseGame;
    [System.NonSerialized]
    public static bool Back_Menu;
    public ControlScript() {
    }
    public virtual void Start() {
        // Statics outlive a level, so each new game clears them; a pause left set would otherwise
        // carry into it.
        pauseGame = false;
        Back_Menu = false;
    }
    public virtual void Update() {
        if (Input.GetKeyDown("escape") && !GUIScript.gameover && !GUIScript.Perfect && !GUIScript.timeOut) {
            pauseGame = true;
        }
        if (Back_Menu) {
            if (Input.GetKeyDown("o")) {
                pauseGame = false;
                Back_Menu = false;
            }
            if (Input.GetKeyDown("a")) {
                pauseGame = false;
                // Restored before leaving so the menu does not run with a scaled clock.
                Time.timeScale = 1;
                Application.LoadLevel(0);
            }
        }
    }
}
