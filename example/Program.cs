// The start: does Unity's part for one scene of the game. It builds the scene from code with src's
// components and their inspector values, plays frames with the engine stand-in, clicks buttons the
// way NGUI does (SendMessage "OnClick"), pauses and resumes the app, and prints what happened.
using System;
using UnityEngine;

static class Program {
	static void Main() {
		// One status asset is shared: the notification object, the row prefab, the popup and the
		// manager below all get this same instance.
		ZukanStatus status = ScriptableObject.CreateInstance<ZukanStatus>();
		status.spriteName = "chara";
		status.isHaveFlagName = "zukanOk";
		status.gemSpeedFlagName = "gemSpeed";
		status.gemMaxFlagName = "gemMax";
		status.zukanStatus = new[] {
			new ZukanStatusData { name = "Maguro", text1 = "Red and proud.", text2 = "Loves the belt." },
			new ZukanStatusData { name = "Tamago", text1 = "Sweet and shy.", text2 = "Hides in the back." },
			new ZukanStatusData { name = "Ikura", text1 = "Bright and bubbly.", text2 = "Rolls everywhere." },
			new ZukanStatusData { name = "Uni", text1 = "Rare and spiky.", text2 = "Seldom seen." },
		};
		// These values are saved before the scene is built, so the scripts find them when they
		// wake. Each key joins isHaveFlagName with a two-digit number, here entries 00 and 02 of
		// the four.
		PlayerPrefs.SetInt("zukanOk00", 1);
		PlayerPrefs.SetInt("zukanOk02", 1);

		// These are declared outside the build lambda so that it can fill them and Main can read
		// them after Load returns.
		GameObject soundButton = null, reminderButton = null, list = null;
		UISprite soundSprite = null, reminderSprite = null;
		UILabel completion = null, popupName = null;
		// Objects made inside Load are not live, and AddComponent sends them no Awake or OnEnable,
		// so every field set below is in place before any script wakes. Load then refreshes the
		// root objects.
		Engine.Load(() => {
			new GameObject("localize").AddComponent<CalneniaLocalizeRoot>();
			new GameObject("admob").AddComponent<CalneniaAdmob>();
			new GameObject("volume").AddComponent<CalneniaVolumeManager>();
			new GameObject("notification").AddComponent<CalneniaLocalNotification>().status = status;

			soundButton = new GameObject("SoundButton");
			soundSprite = soundButton.AddComponent<UISprite>();
			UIButtonAudioSet audioSet = soundButton.AddComponent<UIButtonAudioSet>();
			audioSet.buttonSprite = soundSprite;
			audioSet.okSpriteName = "btn_sound_on";
			audioSet.ngSpriteName = "btn_sound_off";

			reminderButton = new GameObject("ReminderButton");
			reminderSprite = reminderButton.AddComponent<UISprite>();
			UIButtonNotification notificationSet = reminderButton.AddComponent<UIButtonNotification>();
			notificationSet.buttonSprite = reminderSprite;
			notificationSet.okSpriteName = "btn_notice_on";
			notificationSet.ngSpriteName = "btn_notice_off";

			// The row prefab is an asset: it lies under an inactive holder, outside the scene.
			GameObject assets = new GameObject("assets");
			// The holder is inactive while the scene loads, so the row template and its scripts
			// never wake, and GameObject.Find never returns them.
			assets.SetActive(false);
			GameObject row = new GameObject("ListObj");
			row.transform.parent = assets.transform;
			GameObject rowIcon = new GameObject("icon");
			rowIcon.transform.parent = row.transform;
			ZukanListSet rowSet = row.AddComponent<ZukanListSet>();
			rowSet.status = status;
			rowSet.spriteObj = rowIcon.AddComponent<UISprite>();
			rowSet.numName = row.AddComponent<UILabel>();
			rowSet.notHaveColor = new Color(0.3f, 0.3f, 0.3f, 1f);

			GameObject gallery = new GameObject("Zukan");
			list = new GameObject("List");
			list.transform.parent = gallery.transform;
			list.AddComponent<UIGrid>().enabled = false;
			GameObject popup = new GameObject("Popup");
			popup.transform.parent = gallery.transform;
			// The popup starts hidden. Its scripts get Awake and OnEnable only once
			// SetActive(true) is called on it, and SendMessage ignores it until then.
			popup.SetActive(false);
			ZukanPopup popupSet = popup.AddComponent<ZukanPopup>();
			popupSet.status = status;
			popupSet.charaSprite = popup.AddComponent<UISprite>();
			popupName = popupSet.nameLabel = popup.AddComponent<UILabel>();
			ZukanManager manager = gallery.AddComponent<ZukanManager>();
			manager.rootObj = gallery;
			manager.listObj = row;
			manager.listRootObj = list;
			manager.popupObj = popup;
			manager.status = status;
			completion = manager.compLabel = gallery.AddComponent<UILabel>();
		});
		// In the first frame, Start runs on each enabled script of a live object, then Update,
		// FixedUpdate, due coroutines and OnGUI.
		Engine.Step(0.1f);

		Console.WriteLine("== Character gallery: " + completion.text + " complete");
		foreach (Transform t in list.transform) {
			ZukanListSet rowSet = t.gameObject.GetComponent<ZukanListSet>();
			// A row counts as owned only when its sprite colour equals Color.white exactly.
			Console.WriteLine(t.gameObject.name + " " + rowSet.numName.text + " " + rowSet.spriteObj.spriteName + (rowSet.spriteObj.color.Equals(Color.white) ? " owned" : " not owned"));
		}
		GameObject.Find("ListObj02").SendMessage("OnClick");
		// One more frame lets Start and the coroutines of objects activated by the click run
		// before the popup label is read.
		Engine.Step(0.1f);
		Console.WriteLine("Popup: " + popupName.text + "; list shown: " + list.activeSelf);

		// AudioListener.volume is a plain static field here, so it shows whatever a script last
		// wrote to it.
		Console.WriteLine("== Sound switch: volume " + AudioListener.volume + ", sprite " + soundSprite.spriteName);
		soundButton.SendMessage("OnClick");
		Console.WriteLine("click: volume " + AudioListener.volume + ", sprite " + soundSprite.spriteName);
		soundButton.SendMessage("OnClick");
		Console.WriteLine("click: volume " + AudioListener.volume + ", sprite " + soundSprite.spriteName);

		Console.WriteLine("== Reminders: the app pauses");
		// This calls OnApplicationPause(true) on each script of a live object; pending then lists
		// what was scheduled.
		Engine.Pause(true);
		Console.WriteLine(AndroidNotificationManager.instance.pending.Count + " reminders pending");
		Console.WriteLine("== the app resumes");
		Engine.Pause(false);
		Console.WriteLine(AndroidNotificationManager.instance.pending.Count + " reminders pending");
		reminderButton.SendMessage("OnClick");
		Console.WriteLine("reminders switched off, sprite " + reminderSprite.spriteName + "; a pause now schedules none:");
		// pending is emptied only by CancelAllLocalNotifications, so this count also includes
		// anything still left from before.
		Engine.Pause(true);
		Console.WriteLine(AndroidNotificationManager.instance.pending.Count + " reminders pending");
	}
}
