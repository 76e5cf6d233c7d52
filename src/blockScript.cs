/*
 * Destroys its own block on the first collision of any kind.
 */
using System;
using UnityEngine;
[System.Serializable]
public class blockScript : MonoBehaviour {
    public blockScript() {
    }
    public virtual void OnCollisionEnter() {
        Destroy(gameObject);
    }
}
