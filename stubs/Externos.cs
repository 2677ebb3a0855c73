// Stand-ins for the outside code that the game uses, not the real packages: TextMesh Pro's text,
// the on-screen Joystick asset, the ad service and the app store. The store answers "not paid";
// only a test's own call may set Store.paid.
using System;

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour { public string text = ""; }
}

/// <summary>The on-screen joystick: the start sets its horizontal input.</summary>
public class Joystick : UnityEngine.MonoBehaviour { public float Horizontal; }

namespace UnityEngine.Advertisements
{
    /// <summary>Shows no ad: it prints the placement and counts it.</summary>
    public static class Advertisement
    {
        public static int shown;
        public static void Show(string placementId) { shown++; Console.WriteLine("ad shown: " + placementId); }
    }
}

namespace UnityEngine.Purchasing
{
    /// <summary>Takes no payment: a purchase is paid only when a test has set paid.</summary>
    public static class Store
    {
        public static bool paid;
        public static bool Buy(string productId) { Console.WriteLine("store: " + productId + (paid ? " paid" : " not paid")); return paid; }
    }
}
