// Stand-in for the Android native plugin (notifications, share intents, native popups, the rating
// page): there is no Android device here. Each call is logged and kept for the host to read.
using System.Collections.Generic;
using UnityEngine;

public class AndroidNotificationManager {
	public static readonly AndroidNotificationManager instance = new AndroidNotificationManager();

	public class Notification {
		public string title, message;
		public int seconds;
	}

	public readonly List<Notification> pending = new List<Notification>();

	/// <summary>
	/// Nothing reaches a device: the request is only logged and appended to pending.
	/// </summary>
	public void ScheduleLocalNotification(string title, string message, int seconds) {
		Debug.Log("AndroidNotificationManager: schedule \"" + title + "\" \"" + message + "\" in " + seconds + " s");
		pending.Add(new Notification { title = title, message = message, seconds = seconds });
	}

	public void CancelAllLocalNotifications() {
		Debug.Log("AndroidNotificationManager: cancel all");
		pending.Clear();
	}
}

public static class AndroidSocialGate {
	public static string caption, message, packageFilter;
	public static Texture2D texture;

	public static void StartShareIntent(string caption, string message, string packageFilter) {
		StartShareIntent(caption, message, null, packageFilter);
	}

	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageFilter) {
		Debug.Log("AndroidSocialGate: share to " + packageFilter + ": " + message + (texture == null ? "" : " with a picture"));
		AndroidSocialGate.caption = caption;
		AndroidSocialGate.message = message;
		AndroidSocialGate.texture = texture;
		AndroidSocialGate.packageFilter = packageFilter;
	}
}

public class AndroidMessage {
	public static readonly List<AndroidMessage> shown = new List<AndroidMessage>();
	public string title, message;

	public static AndroidMessage Create(string title, string message) {
		Debug.Log("AndroidMessage: " + title + " / " + message);
		AndroidMessage popup = new AndroidMessage { title = title, message = message };
		shown.Add(popup);
		return popup;
	}
}

public static class AndroidNativeUtility {
	public static void OpenAppRatingPage(string url) {
		Application.OpenURL(url);
	}
}
