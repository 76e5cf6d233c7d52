/*
 * Runs the round clock, the end-of-round checks and the on-screen text, and shares state with the
 * ball, block and control scripts through static fields. Update counts the clock down from elapsed
 * time and flags a time-out. Two seconds after a loss, a time-out or a clear, it loads the next
 * scene. OnGUI draws the score and time in a 1920x1080 layout scaled to the real screen. It sets
 * Perfect once the hit count equals the number of blocks placed, and ballScript reads that flag to
 * add its bonus.
 */
using System;
using UnityEngine;
[System.Serializable]
public class GUIScript : MonoBehaviour {
    /// <summary>
    /// Static fields keep their values across scene loads and other scripts write them, so Start
    /// must reset them each time the scene begins.
    /// </summary>
    [System.NonSerialized]
    public static bool gameover;
    [System.NonSerialized]
    public static bool Perfect;
    [System.NonSerialized]
    public static bool timeOut;
    [System.NonSerialized]
    public static int SecondsLeft;
    [System.NonSerialized]
    public static float ElapsedTime;
    [System.NonSerialized]
    public static float timer;
    [System.NonSerialized]
    public static bool sleep;
    [System.NonSerialized]
    public static bool Load_Scene_Open;
    public GUISkin skin;
    public int one;
    public int two;
    public float A;
    public float B;
    public float C;
    public float D;
    public float m_fScreenWidth;
    public float m_fScreenHeight;
    public float m_fScaleWidth;
    public float m_fScaleHeight;
    public GUIScript() {
        one = 50;
        two = 50;
        A = 50f;
        B = 50f;
        C = 50f;
        D = 50f;
        m_fScreenWidth = 1920;
        m_fScreenHeight = 1080;
    }
    public virtual void Start() {
        sleep = false;
        timer = 0;
        SecondsLeft = 200;
        ElapsedTime = 0;
        gameover = false;
        Perfect = false;
        timeOut = false;
    }
    public virtual void Update() {
        bool a = true;
        // Time.deltaTime is zero while ballScript holds the time scale at 0, so pausing also stops
        // this clock.
        ElapsedTime += Time.deltaTime;
        if (!ControlScript.pauseGame && !Perfect && !gameover) {
            if (SecondsLeft > 0) {
                // Example: after 12.7 s, FloorToInt gives 12 and SecondsLeft becomes 288; once it
                // reaches 0, the outer check stops further updates.
                SecondsLeft = 300 - Mathf.FloorToInt(ElapsedTime);
            }
        }
        if (SecondsLeft <= 0) {
            timeOut = true;
            sleep = true;
        }
        if (gameover || SecondsLeft <= 0 || Perfect) {
            // timer only advances after the round has ended, which gives a two-second delay before
            // any scene change.
            timer += Time.deltaTime;
            if (timer >= 2 && gameover) {
                Application.LoadLevel(0);
            }
            if (timer >= 2 && SecondsLeft <= 0) {
                Application.LoadLevel(0);
            }
        }
        // ballScript sets PerfectNext only after it has added the bonus, so the stage change waits
        // for the score update.
        if (Perfect && ballScript.PerfectNext) {
            if (timer >= 2) {
                if (PlayerPrefs.GetInt("IAPPro3") == 1 && !Load_Scene_Open) {
                    Application.LoadLevel(2);
                    GUIScript2.AddLevel++;
                    PlayerPrefs.SetInt("Level_Save", GUIScript2.AddLevel);
                }
                // When Load_Scene_Open is set, the level count is first restored from Level_Save
                // and then incremented, so progress resumes from the stored value.
                if (PlayerPrefs.GetInt("IAPPro3") == 1 && Load_Scene_Open == a) {
                    GUIScript2.AddLevel = PlayerPrefs.GetInt("Level_Save");
                    GUIScript2.AddLevel++;
                    Application.LoadLevel(2);
                    PlayerPrefs.SetInt("Level_Save", GUIScript2.AddLevel);
                } else {
                    if (PlayerPrefs.GetInt("IAPPro3") == 0) {
                        Application.LoadLevel(0);
                    }
                }
            }
        }
    }
    public virtual void Awake() {
        // Screen size is divided by the 1920x1080 design size; on a 1280x720 screen both factors
        // are about 0.667.
        m_fScaleWidth = Screen.width / m_fScreenWidth;
        m_fScaleHeight = Screen.height / m_fScreenHeight;
    }
    public virtual void OnGUI() {
        GUI.skin = skin;
        // All rects below are in design coordinates and the matrix scales them, so a label at
        // x=759 lands near x=506 on a 1280x720 screen.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(m_fScaleWidth, m_fScaleHeight, 1));
        GUI.Label(new Rect(78, 60, 1700, 200), "    Score :" + "  " + ballScript.score);
        GUI.Label(new Rect(759, 58, 1700, 200), "    Time  " + SecondsLeft);
        if (gameover && !Perfect) {
            GUI.Label(new Rect(837, 347, 1700, 200), " Game  Over");
        }
        // This is shown only while paused and the round is still running; it also sets
        // ControlScript.Back_Menu on each GUI event in which it is drawn.
        if (!gameover && ControlScript.pauseGame && !Perfect && !timeOut) {
            ControlScript.Back_Menu = true;
            GUI.Label(new Rect(899, 347, 1700, 200), " pause ");
            GUI.Label(new Rect(761, 460, 1700, 200), "  Press ' ' Back Menu ");
            GUI.Label(new Rect(761, 544, 1700, 200), "  Press ' ' continue ");
            GUI.color = Color.green;
            GUI.Label(new Rect(933, 545, 1700, 200), "O");
            GUI.color = Color.red;
            GUI.Label(new Rect(933, 457, 1700, 200), "A");
        }
        if (!gameover && !ControlScript.pauseGame && !Perfect && timeOut && sleep) {
            GUI.color = Color.white;
            GUI.Label(new Rect(837, 347, 1700, 200), " Time Out ");
        }
        // This check runs on every GUI event, so Perfect and sleep are set as soon as the counts
        // match; ballScript then puts the ball to sleep and awards the bonus.
        if (RandomBlockScript.BlocksPlaced == ballScript.BlocksHit) {
            GUI.color = Color.white;
            GUI.Label(new Rect(739, 347, 1700, 600), " Perfect " + " +10000  Score ");
            sleep = true;
            Perfect = true;
        }
    }
}
