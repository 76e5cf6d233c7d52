/*
 * Builds the block wall when the scene starts. The wall is a grid of rows of 14 cells, and each
 * cell holds either a block or an empty placeholder. Real blocks are counted in BlocksPlaced for
 * GUIScript's clear check. The IAPPro3 unlock flag decides the row count and how densely blocks
 * are placed.
 */
using System;
using UnityEngine;
[System.Serializable]
public class RandomBlockScript : MonoBehaviour {
    public GameObject Block;
    public GameObject NullBlock;
    public int open;
    [System.NonSerialized]
    public static int BlocksPlaced;
    public bool DemoAPro;
    public RandomBlockScript() {
    }
    public virtual void Awake() {
        if (PlayerPrefs.GetInt("IAPPro3") == 0) {
            // Any value other than 0 or 1 leaves DemoAPro at its serialized value.
            DemoAPro = false;
        } else {
            if (PlayerPrefs.GetInt("IAPPro3") == 1) {
                DemoAPro = true;
            }
        }
    }
    public virtual void Start() {
        bool a = true;
        BlocksPlaced = 0;
        int i = 0;
        int j = 0;
        int h = UnityEngine.Random.Range(5, 13);
        if (!DemoAPro) {
            // Int Range with equal bounds returns that bound, so the locked game always gets 2
            // rows and, further down, a block in every cell.
            h = UnityEngine.Random.Range(2, 2);
        } else {
            if (DemoAPro == a) {
                h = UnityEngine.Random.Range(5, 13);
            }
        }
        for (i = 0; i < h; i++) {
            // Rows step down 14 units from y=118 and cells step 29 units right from x=-189; row
            // index 2, column index 3 sits at (-102, 90).
            int v = 118 - i * 14;
            for (j = 0; j < 14; j++) {
                if (!DemoAPro) {
                    open = UnityEngine.Random.Range(1, 1);
                } else {
                    if (DemoAPro == a) {
                        open = UnityEngine.Random.Range(0, 2);
                    }
                }
                if (open == 1) {
                    Block = Instantiate(Block, new Vector3(-189 + j * 29, v, 414), transform.rotation) as GameObject;
                    Block.name = "block";
                    BlocksPlaced++;
                } else {
                    NullBlock = Instantiate(NullBlock, new Vector3(-189 + j * 29, v, 414), transform.rotation) as GameObject;
                    NullBlock.name = "Nullblock";
                }
            }
        }
    }
}
