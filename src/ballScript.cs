/*
 * Drives the ball. It gives the ball a downward push at the start and adds to the score and hit
 * count on collisions. It ends the game when the ball leaves the trigger tagged cube_4. It applies
 * pause, sleep and the perfect bonus from shared flags.
 */
using System;
using UnityEngine;
[System.Serializable]
public class ballScript : MonoBehaviour {
    public int num;
    [System.NonSerialized]
    public static int score;
    [System.NonSerialized]
    public static int BlocksHit;
    [System.NonSerialized]
    public static bool PerfectNext;
    [System.NonSerialized]
    public static int AddScore;
    public AudioClip CollisionSound;
    public ballScript() {
        num = 10;
    }
    public virtual void Start() {
        PerfectNext = false;
        AddScore = 0;
        BlocksHit = 0;
        rigidbody.AddForce(0, -5000.0F, 0);
    }
    public virtual void Update() {
        if (!ControlScript.pauseGame) {
            // This sets the global time scale, so it also stops GUIScript's clock while the game
            // is paused.
            Time.timeScale = 1;
        }
        if (ControlScript.pauseGame && !GUIScript.gameover) {
            Time.timeScale = 0;
        }
        if (GUIScript.sleep) {
            rigidbody.Sleep();
        }
        if (GUIScript.Perfect) {
            // The AddScore check limits the 10000 bonus to one award per round, because Start
            // resets AddScore to 0.
            if (AddScore < 10000) {
                AwardPerfectBonus();
            }
        }
    }
    public virtual void AwardPerfectBonus() {
        AddScore = 10000;
        score += AddScore;
        PerfectNext = true;
    }
    public virtual void OnCollisionEnter(Collision col) {
        if (col.gameObject.tag == "wall") {
            score += num;
            audio.PlayOneShot(CollisionSound);
            // BlocksHit counts wall-tagged hits and is compared with BlocksPlaced to detect a
            // cleared wall.
            BlocksHit++;
        }
        if (col.gameObject.tag == "bar") {
            audio.PlayOneShot(CollisionSound);
        }
    }
    public virtual void OnTriggerExit(Collider cube) {
        if (cube.gameObject.tag == "cube_4") {
            GUIScript.gameover = true;
            ControlScript.pauseGame = true;
        }
    }
}
