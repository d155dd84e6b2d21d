// Stand-ins for outside services that can't be had here: the analytics service
// (GoogleAnalyticsV3), the device's local notifications (NotificationTest), the ad network
// (AdNetwork) and the app store (Store). Each prints what it was asked.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession() { Engine.Print("analytics: start session"); }
	public void StopSession() { Engine.Print("analytics: stop session"); }
	public void Dispose() { Engine.Print("analytics: dispose"); }
	public void LogScreen(string screen) { Engine.Print("analytics: screen " + screen); }
	public void LogEvent(string category, string action, string label, long value)
	{
		Engine.Print("analytics: event " + category + " " + action + " " + label + " " + value);
	}
}

public class NotificationTest : MonoBehaviour
{
	public Dictionary<int, (long delay, string text)> scheduled = new Dictionary<int, (long, string)>();

	public void SetNotif(int id, long delaySeconds, string text)
	{
		scheduled[id] = (delaySeconds, text);
		Engine.Print("notification: #" + id + " in " + delaySeconds + " s: " + text);
	}
}

public static class AdNetwork
{
	public static void ShowInterstitial() { Engine.Print("ad: interstitial shown"); }
}

// Answers every purchase and restore as unpaid; only a test's own call may make it answer paid.
public static class Store
{
	internal static bool paid;

	public static bool Buy(string product)
	{
		Engine.Print("store: buy " + product + " -> " + (paid ? "paid" : "unpaid"));
		return paid;
	}

	public static bool Restore(string product)
	{
		Engine.Print("store: restore " + product + " -> " + (paid ? "paid" : "unpaid"));
		return paid;
	}
}
