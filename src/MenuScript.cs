/*
 * Title menu: draws three key prompts and turns the keys 'o', 'u' and 'y' into static flags that
 * other scripts read, plus a level request that the runner swaps in after the frame. 'o' starts at
 * the stage screen with no saved stage, 'u' resumes the saved one and 'y' asks the store for the
 * full version.
 */
using System;
using UnityEngine;
[System.Serializable]
public class MenuScript : MonoBehaviour {
    public GUISkin skin;
    public float m_fScreenWidth;
    public float m_fScreenHeight;
    public float m_fScaleWidth;
    public float m_fScaleHeight;
    public MenuScript() {
        m_fScreenWidth = 1920;
        m_fScreenHeight = 1080;
    }
    public virtual void Update() {
        if (Input.GetKeyDown("o")) {
            GUIScript.Load_Scene_Open = false;
            Application.LoadLevel(2);
        }
        // GetInt gives 0 for a key never saved, so 'u' does nothing until a stage above 0 has been
        // stored.
        if (Input.GetKeyDown("u") && PlayerPrefs.GetInt("Level_Save") > 0) {
            GUIScript.Load_Scene_Open = true;
            GUIScript2.AddLevel = PlayerPrefs.GetInt("Level_Save");
            Application.LoadLevel(2);
        }
        if (Input.GetKeyDown("y")) {
            PurchaseManager.PurchaseRequested = true;
        }
    }
    public virtual void Awake() {
        // Ratio of the real screen to the 1920x1080 layout that the label rects use; at 1920x1080
        // both are 1.
        m_fScaleWidth = Screen.width / m_fScreenWidth;
        m_fScaleHeight = Screen.height / m_fScreenHeight;
    }
    public virtual void OnGUI() {
        GUI.skin = skin;
        // Stretches the fixed 1920x1080 coordinates below onto the actual screen.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(m_fScaleWidth, m_fScaleHeight, 1));
        GUI.Label(new Rect(761, 460, 1700, 200), "  Press 'O' Start ");
        GUI.Label(new Rect(761, 544, 1700, 200), "  Press 'U' Load Stage ");
        GUI.Label(new Rect(761, 628, 1700, 200), "  Press 'Y' Full Version ");
    }
}
