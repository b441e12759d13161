/*
 * Exercises the sound, notification, localisation, message-button and sign-in components in a
 * simulated scene. Each test builds objects inside Engine.Load, advances time with Engine.Step,
 * Engine.Play or Engine.Pause, and then checks PlayerPrefs, AudioListener.volume, sprite names and
 * which GameObjects are active. Tests that depend on saved settings write PlayerPrefs before
 * loading, so the components read those values when they start. The four language tests share
 * BuildLanguageScene and differ only in the system language set beforehand and in the English-mode
 * flag.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SettingsTests : Host {
	[Fact]
	public void SoundSwitchReadsTheSavedFlagAndAClickFlipsIt() {
		// The saved flag is stored as the string "False", not as a bool; a click is expected to
		// write "True" back under the same key.
		PlayerPrefs.SetString("UIButtonAudioSet_isSoundOk", "False");
		UIButtonAudioSet button = null;
		Engine.Load(() => {
			Add<CalneniaVolumeManager>("volume");
			button = Add<UIButtonAudioSet>("button");
			button.buttonSprite = button.gameObject.AddComponent<UISprite>();
			button.okSpriteName = "on";
			button.ngSpriteName = "off";
		});
		// A short step lets the loaded components run their startup code before the first
		// assertions.
		Engine.Step(0.1f);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("off", button.buttonSprite.spriteName);

		Click(button);
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal("True", PlayerPrefs.GetString("UIButtonAudioSet_isSoundOk", ""));
		Assert.Equal("on", button.buttonSprite.spriteName);
	}

	[Fact]
	public void RemindersAreSetOnPauseCancelledOnResumeAndSwitchedOff() {
		ZukanStatus status = ScriptableObject.CreateInstance<ZukanStatus>();
		status.gemSpeedFlagName = "gemSpeed";
		status.gemMaxFlagName = "gemMax";
		// These values sit under the flag names given to the status object. Once the app is
		// paused, the test expects reminders at 30 seconds, one day (86400 seconds) and one week
		// (604800 seconds).
		PlayerPrefs.SetFloat("gemSpeed", 5f);
		PlayerPrefs.SetFloat("gemMax", 4f);
		UIButtonNotification button = null;
		Engine.Load(() => {
			Add<CalneniaLocalNotification>("notification").status = status;
			button = Add<UIButtonNotification>("button");
			button.buttonSprite = button.gameObject.AddComponent<UISprite>();
			button.okSpriteName = "on";
			button.ngSpriteName = "off";
		});
		Engine.Step(0.1f);
		// The list is fetched once and reused, so every later check sees only changes made to this
		// same list object.
		var pending = AndroidNotificationManager.instance.pending;
		Assert.Equal("on", button.buttonSprite.spriteName);

		Engine.Pause(true);
		Assert.Equal(new[] { 30, 86400, 604800 }, pending.ConvertAll(n => n.seconds));
		Assert.All(pending, n => Assert.Equal(CalneniaAllTextInGame.appName, n.title));
		Engine.Pause(false);
		Assert.Empty(pending);

		// While paused with reminders on, a click is expected to cancel them, store "False" under
		// notificationOk and show the "off" sprite. A further pause must then leave the list
		// empty.
		Engine.Pause(true);
		Click(button);
		Assert.Empty(pending);
		Assert.Equal("False", PlayerPrefs.GetString("notificationOk", ""));
		Assert.Equal("off", button.buttonSprite.spriteName);
		Engine.Pause(true);
		Assert.Empty(pending);
	}

	/// <summary>
	/// Holds the components made by BuildLanguageScene so each test can check them after loading.
	/// </summary>
	class Language {
		public UILabel label;
		public UISpriteLocalize sprite;
		public calneniaAudioLocalize audio;
		public calneniaResultVoice result;
	}

	static Language BuildLanguageScene(bool isEnglishMode) {
		// Sets the new-record flag to 1 before loading. The Japanese-voice tests expect it to be
		// reset to 0 once the scene has started.
		PlayerPrefs.SetInt("calneniaNewRecord", 1);
		Language scene = new Language();
		Engine.Load(() => {
			Add<CalneniaLocalizeRoot>("root").isEnglishMode = isEnglishMode;
			scene.label = Add<UILabel>("label");
			scene.label.gameObject.AddComponent<UILocalizeLabel>();
			scene.sprite = Add<UISpriteLocalize>("sprite");
			scene.sprite.objJPN = new GameObject("jp");
			scene.sprite.objENG = new GameObject("en");
			scene.audio = Add<calneniaAudioLocalize>("audio");
			scene.audio.audioJPN = Off("voiceJp");
			scene.audio.audioENG = Off("voiceEn");
			scene.result = Add<calneniaResultVoice>("result");
			scene.result.kekkaVoice = Off("kekka");
			scene.result.newRecordJp = Off("newJp");
			scene.result.newRecordEn = Off("newEn");
			scene.result.effect = Off("effect");
		});
		Engine.Step(0.1f);
		return scene;
	}

	[Fact]
	public void AJapaneseSystemGetsTheJapaneseTextSpriteAndVoice() {
		SystemLanguage("ja-JP");
		Language scene = BuildLanguageScene(false);
		Assert.Equal(scene.label.GetComponent<UILocalizeLabel>().jpText, scene.label.text);
		Assert.True(scene.sprite.objJPN.activeSelf);
		Assert.False(scene.sprite.objENG.activeSelf);
		Assert.True(scene.audio.audioJPN.activeSelf);
		Assert.False(scene.audio.audioENG.activeSelf);
		Assert.True(scene.result.kekkaVoice.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("calneniaNewRecord", 1));

		// The effect is expected to be off at 1.1 seconds and on by 1.3 seconds, so its delay
		// falls between those two times.
		Engine.Play(1.1f);
		Assert.False(scene.result.effect.activeSelf);
		Engine.Play(0.2f);
		Assert.True(scene.result.effect.activeSelf);
		Assert.True(scene.result.newRecordJp.activeSelf);
		Assert.False(scene.result.newRecordEn.activeSelf);
	}

	[Fact]
	public void AnyOtherSystemGetsTheEnglishOnes() {
		SystemLanguage("fr-FR");
		Language scene = BuildLanguageScene(false);
		Assert.Equal(scene.label.GetComponent<UILocalizeLabel>().enText, scene.label.text);
		Assert.False(scene.sprite.objJPN.activeSelf);
		Assert.True(scene.audio.audioENG.activeSelf);
		Assert.False(scene.audio.audioJPN.activeSelf);
		// On a non-Japanese system the kekka voice stays inactive, and only the English new-record
		// object turns on.
		Assert.False(scene.result.kekkaVoice.activeSelf);
		Engine.Play(1.3f);
		Assert.True(scene.result.newRecordEn.activeSelf);
		Assert.False(scene.result.newRecordJp.activeSelf);
	}

	[Fact]
	public void OffAndroidTheSystemLanguagePicksTheVoice() {
		// An iPhone platform covers the non-Android path; a Japanese system is still expected to
		// pick the Japanese voice.
		Application.platform = RuntimePlatform.IPhonePlayer;
		SystemLanguage("ja-JP");
		Language scene = BuildLanguageScene(false);
		Assert.True(scene.audio.audioJPN.activeSelf);
		Assert.True(scene.result.kekkaVoice.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("calneniaNewRecord", 1));
	}

	[Fact]
	public void EnglishModeForcesEnglishOnAJapaneseSystem() {
		SystemLanguage("ja-JP");
		Language scene = BuildLanguageScene(true);
		Assert.Equal(scene.label.GetComponent<UILocalizeLabel>().enText, scene.label.text);
		Assert.False(scene.sprite.objJPN.activeSelf);
	}

	[Fact]
	public void APressOrAReleaseSendsTheMessageAndAClickSendsABool() {
		UISendMessage sender = null;
		UIButtonSendBool soundOff = null;
		Engine.Load(() => {
			Add<CalneniaVolumeManager>("volume");
			Add<ZukanManager>("Zukan").rootObj = new GameObject("gallery");
			sender = Add<UISendMessage>("close");
			sender.targetName = "Zukan";
			sender.message = "HideZukan";
			sender.isSetActiveFalse = true;
			soundOff = Add<UIButtonSendBool>("mute");
			soundOff.message = "SetSoundFlag";
			soundOff.flag = false;
		});
		GameObject gallery = GameObject.Find("gallery");
		// A press leaves everything active. The release sends HideZukan to the object named
		// "Zukan", which hides the gallery, and because isSetActiveFalse is true it also hides the
		// sender.
		sender.gameObject.SendMessage("OnPress", true);
		Assert.True(gallery.activeSelf);
		Assert.True(sender.gameObject.activeSelf);
		sender.gameObject.SendMessage("OnPress", false);
		Assert.False(gallery.activeSelf);
		Assert.False(sender.gameObject.activeSelf);

		Engine.Step(0.1f);
		// The receiver is looked up only after the step. The click sends SetSoundFlag with false,
		// which is expected to mute the volume to 0.
		soundOff.sendObj = GameObject.Find("CalneniaVolumeManager");
		Click(soundOff);
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void ThePressCanSendToATargetObject() {
		UISendMessage sender = null;
		SubWindowManager target = null;
		Engine.Load(() => {
			target = Add<SubWindowManager>("windows");
			target.playerCol = new GameObject("player");
			target.subWindows = new GameObject[0];
			target.closeUI = new GameObject("close");
			sender = Add<UISendMessage>("button");
			sender.target = target.gameObject;
			sender.message = "CloseWindow";
			// With isPress set, the message goes out on press-down rather than on release.
			// CloseWindow is expected to reactivate the player, hide closeUI and leave the sender
			// active.
			sender.isPress = true;
		});
		target.playerCol.SetActive(false);
		sender.gameObject.SendMessage("OnPress", true);
		Assert.True(target.playerCol.activeSelf);
		Assert.False(target.closeUI.activeSelf);
		Assert.True(sender.gameObject.activeSelf);
	}

	[Fact]
	public void GameCenterSignInStartsAndIsRefused() {
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		// Console output is captured during the load and step and is restored in the finally block
		// even if either throws. The captured text is then searched for the refusal message.
		Console.SetOut(log);
		try {
			Engine.Load(() => Add<GameCenterStart>("gameCenter"));
			Engine.Step(0.1f);
		} finally {
			Console.SetOut(console);
		}
		Assert.Contains("Failed to authenticate", log.ToString());
	}
}
