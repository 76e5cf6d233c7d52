// Stand-in for the console's SDK: only the members that PurchaseManager calls. Its store always
// answers unpaid: a purchase request is cancelled, never paid, and nothing here can change that.
using System.Collections.Generic;

public static class OuyaSDK {
    public interface IMenuButtonUpListener { void OuyaMenuButtonUp(); }
    public interface IMenuAppearingListener { void OuyaMenuAppearing(); }
    public interface IPauseListener { void OuyaOnPause(); }
    public interface IResumeListener { void OuyaOnResume(); }
    public interface IPurchaseListener {
        void OuyaPurchaseOnSuccess(Product product);
        void OuyaPurchaseOnFailure(int errorCode, string errorMessage);
        void OuyaPurchaseOnCancel(int errorCode, string errorMessage);
    }
    public class Product { public string identifier; }

    static List<IPurchaseListener> purchaseListeners = new List<IPurchaseListener>();
    public static void registerPurchaseListener(IPurchaseListener l) { purchaseListeners.Add(l); }
    public static void unregisterPurchaseListener(IPurchaseListener l) { purchaseListeners.Remove(l); }
    // there is no menu button, pause or resume here, so these listeners are never called
    public static void registerMenuButtonUpListener(IMenuButtonUpListener l) { }
    public static void unregisterMenuButtonUpListener(IMenuButtonUpListener l) { }
    public static void registerMenuAppearingListener(IMenuAppearingListener l) { }
    public static void unregisterMenuAppearingListener(IMenuAppearingListener l) { }
    public static void registerPauseListener(IPauseListener l) { }
    public static void unregisterPauseListener(IPauseListener l) { }
    public static void registerResumeListener(IResumeListener l) { }
    public static void unregisterResumeListener(IResumeListener l) { }

    public static void requestPurchase(string identifier) {
        foreach (IPurchaseListener l in purchaseListeners.ToArray()) {
            l.OuyaPurchaseOnCancel(0, "not paid: " + identifier);
        }
    }
}
