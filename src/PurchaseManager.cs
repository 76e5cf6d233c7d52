/*
 * Connects the game to OuyaSDK purchases. It registers itself for purchase, menu, pause and resume
 * callbacks for as long as it exists. When another script sets PurchaseRequested, it sends a
 * purchase request. On a successful purchase it stores the unlock in PlayerPrefs under IAPPro3,
 * and the other scripts read that key to choose the full game path.
 */
using System;
using System.Reflection;
using UnityEngine;
[System.Serializable]
public class PurchaseManager : MonoBehaviour, OuyaSDK.IMenuButtonUpListener, OuyaSDK.IMenuAppearingListener, OuyaSDK.IPauseListener, OuyaSDK.IResumeListener, OuyaSDK.IPurchaseListener {
    private int IAPTest;
    [System.NonSerialized]
    public static bool PurchaseRequested;
    public PurchaseManager() {
    }
    public virtual void Awake() {
        // Each registration here is paired with an unregister call in OnDestroy.
        OuyaSDK.registerPurchaseListener(this);
        OuyaSDK.registerMenuButtonUpListener(this);
        OuyaSDK.registerMenuAppearingListener(this);
        OuyaSDK.registerPauseListener(this);
        OuyaSDK.registerResumeListener(this);
    }
    public virtual void Start() {
    }
    public virtual void OnDestroy() {
        OuyaSDK.unregisterPurchaseListener(this);
        OuyaSDK.unregisterMenuButtonUpListener(this);
        OuyaSDK.unregisterMenuAppearingListener(this);
        OuyaSDK.unregisterPauseListener(this);
        OuyaSDK.unregisterResumeListener(this);
    }
    public virtual void OuyaPurchaseOnSuccess(OuyaSDK.Product product) {
        if (PlayerPrefs.GetInt("IAPPro3") == 0) {
            Debug.Log(System.Reflection.MethodBase.GetCurrentMethod().ToString());
            // Only a matching product identifier sets the flag to 1; any other product leaves
            // IAPPro3 at 0.
            if (product.identifier == "YOUR_PRODUCT_ID") {
                IAPTest = 1;
                PlayerPrefs.SetInt("IAPPro3", IAPTest);
            }
        }
    }
    public virtual void OuyaPurchaseOnFailure(int errorCode, string errorMessage) {
        Debug.Log(System.Reflection.MethodBase.GetCurrentMethod().ToString());
    }
    public virtual void OuyaPurchaseOnCancel(int errorCode, string errorMessage) {
        Debug.Log(System.Reflection.MethodBase.GetCurrentMethod().ToString());
    }
    public virtual void Update() {
        bool a = true;
        // The flag is cleared right after the request, so each time it is set one request goes
        // out, and none is sent once IAPPro3 is 1.
        if (PurchaseRequested == a && PlayerPrefs.GetInt("IAPPro3") == 0) {
            OuyaSDK.requestPurchase("YOUR_PRODUCT_ID");
            PurchaseRequested = false;
        }
    }
    public virtual void OuyaPurchaseOnCancel() {
    }
    public virtual void OuyaOnPause() {
    }
    public virtual void OuyaOnResume() {
    }
    public virtual void OuyaMenuButtonUp() {
    }
    public virtual void OuyaMenuAppearing() {
    }
}
