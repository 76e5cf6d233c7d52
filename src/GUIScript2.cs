/*
 * Shows a stage title card with the current AddLevel value, scaled from a 1920x1080 layout, and
 * loads scene 1 after two seconds.
 */
using System;
using UnityEngine;
[System.Serializable]
public class GUIScript2 : MonoBehaviour {
    public GUISkin skin;
    public float timer;
    public int a;
    public int b;
    public int c;
    public int d;
    public float m_fScreenWidth;
    public float m_fScreenHeight;
    public float m_fScaleWidth;
    public float m_fScaleHeight;
    public GUIScript2() {
        a = 50;
        b = 50;
        c = 50;
        d = 50;
        m_fScreenWidth = 1920;
        m_fScreenHeight = 1080;
    }
    [System.NonSerialized]
    public static int AddLevel = 1;
    public virtual void Start() {
        timer = 0;
    }
    public virtual void Update() {
        // timer stops growing once it reaches 2, and from then on every frame calls LoadLevel(1).
        if (timer < 2) {
            timer += Time.deltaTime;
        }
        if (timer >= 2) {
            Application.LoadLevel(1);
        }
    }
    public virtual void Awake() {
        m_fScaleWidth = Screen.width / m_fScreenWidth;
        m_fScaleHeight = Screen.height / m_fScreenHeight;
    }
    public virtual void OnGUI() {
        GUI.skin = skin;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(m_fScaleWidth, m_fScaleHeight, 1));
        GUI.Label(new Rect(503, 338, 10000, 10000), " Stage " + AddLevel);
    }
}
