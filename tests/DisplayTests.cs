/*
 * Checks the display and save-data components: buttons and labels that write or read PlayerPrefs,
 * objects hidden or swapped by stored flags, screenshots written to the working folder,
 * frame-rate, screen-size and iPad-scale displays, scroll arrows, random messages and network-only
 * objects.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class DisplayTests : Host {
	[Fact]
	public void ClicksSaveValuesAndLabelsAndFlagsReadThem() {
		PlayerPrefs.SetInt("coin", 42);
		PlayerPrefs.SetInt("ending", 1);
		PlayerPrefs.SetInt("tutorial", 2);
		UIButtonSetPrefs setInt = null, setFloat = null, setString = null, setBad = null;
		UILabel coinLabel = null, nameLabel = null;
		GameObject hidden = null, shown = null;
		UISprite ending = null;
		Engine.Load(() => {
			// Each button stores its pref text under prefName, parsed to the chosen format; the
			// last one writes "three" to the same int key and must leave the 3 stored before it in
			// place.
			setInt = SetPrefs(FormatName.Int, "level", "3");
			setFloat = SetPrefs(FormatName.Float, "speed", "1.5");
			setString = SetPrefs(FormatName.String, "player", "Sora");
			setBad = SetPrefs(FormatName.Int, "level", "three");
			coinLabel = Add<UILabel>("coinLabel");
			coinLabel.gameObject.AddComponent<UILabelPrefs>().saveData = "coin";
			nameLabel = Add<UILabel>("nameLabel");
			nameLabel.gameObject.AddComponent<UINameSave>().saveFlagName = "name";
			ResetSaveData reset = Add<ResetSaveData>("reset");
			reset.saveName = "stage";
			reset.startNum = 4;
			// The stored tutorial value is 2, so the hider with hideNum 2 is expected to
			// deactivate its object and the one with hideNum 1 to leave it active.
			hidden = Hider("hidden", 2).gameObject;
			shown = Hider("shown", 1).gameObject;
			ending = Add<UISprite>("ending");
			ending.gameObject.AddComponent<SpriteChangeAfterEnding>().endSpriteName = "title_end";
		});
		Engine.Step(0.1f);
		Click(setInt);
		Click(setFloat);
		Click(setString);
		Click(setBad);
		Assert.Equal(3, PlayerPrefs.GetInt("level", 0));
		Assert.Equal(1.5f, PlayerPrefs.GetFloat("speed", 0));
		Assert.Equal("Sora", PlayerPrefs.GetString("player", ""));
		Assert.Equal("42", coinLabel.text);
		nameLabel.text = "Hana";
		nameLabel.GetComponent<UINameSave>().SaveName();
		Assert.Equal("Hana", PlayerPrefs.GetString("name", ""));
		Assert.Equal(4, PlayerPrefs.GetInt("stage", 0));
		Assert.False(hidden.activeSelf);
		Assert.True(shown.activeSelf);
		Assert.Equal("title_end", ending.spriteName);
	}

	static UIButtonSetPrefs SetPrefs(FormatName format, string prefName, string pref) {
		UIButtonSetPrefs button = Add<UIButtonSetPrefs>(prefName);
		button.formatName = format;
		button.prefName = prefName;
		button.pref = pref;
		return button;
	}

	static CalneniaObjectHideFromFlag Hider(string name, int hideNum) {
		CalneniaObjectHideFromFlag hider = Add<CalneniaObjectHideFromFlag>(name);
		hider.intFlagName = "tutorial";
		hider.hideNum = hideNum;
		return hider;
	}

	[Fact]
	public void ScreenshotsAreWrittenAtTheirSizeAndItemsOneByOne() {
		// The captures are found by relative file name, so the working folder is moved to a fresh
		// temporary one, then put back and deleted in the finally block.
		string folder = Directory.CreateTempSubdirectory().FullName, home = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(folder);
		try {
			GameObject first = null, second = null;
			Engine.Load(() => {
				Add<calneniaScreenCapture>("capture").captureSize = 2;
				first = Off("cup");
				second = Off("plate");
				Add<calneniaItemCapture>("items").captureItems = new[] { first, second };
			});
			// The item capture shows the first item and writes cup.png in the first step, then a
			// second later swaps to the next item and writes plate.png.
			Engine.Step(0.1f);
			Assert.True(first.activeSelf);
			Assert.True(File.Exists("cup.png"));
			Assert.False(File.Exists("plate.png"));
			Engine.Play(1f);
			Assert.False(first.activeSelf);
			Assert.True(second.activeSelf);
			Assert.True(File.Exists("plate.png"));

			// Releasing C takes a full-screen shot whose file name starts with the current year.
			Input.ReleaseKey(KeyCode.C);
			Engine.Step(0.25f);
			byte[] png = File.ReadAllBytes(Assert.Single(Directory.GetFiles(folder, DateTime.Now.Year + "*.png")));
			// In a PNG, bytes 16 to 19 and 20 to 23 are the big-endian width and height of the
			// IHDR chunk; with captureSize 2 they must be twice the screen's.
			Assert.Equal(Screen.width * 2, png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19]);
			Assert.Equal(Screen.height * 2, png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]);
		} finally {
			Directory.SetCurrentDirectory(home);
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void FrameRateScreenSizeAndScaleAreShown() {
		// With this iPad model set, UIIpadScale is expected to apply setScale, checked as the 1.5
		// x scale below.
		iPhoneSettings.model = "iPad3,1";
		GUIText fps = null, width = null, height = null;
		GameObject ipad = null;
		Engine.Load(() => {
			fps = Add<GUIText>("fps");
			fps.gameObject.AddComponent<ShowFPS>();
			Add<SetFPS>("setFps").fps = 30;
			calneniaCheckScreenSize size = Add<calneniaCheckScreenSize>("size");
			width = size.widthText = new GameObject("width").AddComponent<GUIText>();
			height = size.heightText = new GameObject("height").AddComponent<GUIText>();
			ipad = Add<UIIpadScale>("ipad").gameObject;
			ipad.GetComponent<UIIpadScale>().setScale = 1.5f;
			Add<UIPanel>("panel").gameObject.AddComponent<UIPanelAlwaysOnScreen>();
		});
		// The panel's clipping is expected to be off already after the load, before any step.
		Assert.Equal(UIDrawCall.Clipping.None, GameObject.Find("panel").GetComponent<UIPanel>().clipping);
		Engine.Play(0.75f, 0.25f);
		Assert.Equal("6", fps.text);
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(Screen.width.ToString(), width.text);
		Assert.Equal(Screen.height.ToString(), height.text);
		Assert.Equal(1.5f, ipad.transform.localScale.x);
	}

	[Fact]
	public void ArrowsRandomMessagesAndNetworkOnlyObjectsFollowTheirState() {
		Application.internetReachability = NetworkReachability.NotReachable;
		UIScrollBar bar = null;
		UIScrollBarArrows arrows = null;
		UILabel timed = null;
		UILabeRandom onEnable = null;
		GameObject online = null;
		Engine.Load(() => {
			bar = Add<UIScrollBar>("bar");
			arrows = bar.gameObject.AddComponent<UIScrollBarArrows>();
			arrows.arrowL = new GameObject("left");
			arrows.arrowR = new GameObject("right");
			timed = Add<UILabel>("timed");
			UILabeRandom random = timed.gameObject.AddComponent<UILabeRandom>();
			random.messages = new[] { "a", "b" };
			random.changeTime = 0.5f;
			onEnable = Add<UILabeRandom>("onEnable");
			onEnable.myLabel = new GameObject("label").AddComponent<UILabel>();
			onEnable.messages = new[] { "c" };
			onEnable.isOnEnable = true;
			online = Add<OnNetworkOnlyObject>("online").gameObject;
		});
		Assert.Equal("c", onEnable.myLabel.text);
		Engine.Play(0.4f);
		Assert.Null(timed.text);
		Assert.False(online.activeSelf);
		// At the bar's default value 0 only the right arrow shows, at 1 only the left, and in
		// between both.
		Assert.False(arrows.arrowL.activeSelf);
		Assert.True(arrows.arrowR.activeSelf);
		bar.value = 1;
		Engine.Play(0.2f);
		// The timed component has no myLabel set, yet its own object's UILabel is read: null
		// before changeTime 0.5, one of the messages by 0.6 s.
		Assert.Contains(timed.text, new[] { "a", "b" });
		Assert.True(arrows.arrowL.activeSelf);
		Assert.False(arrows.arrowR.activeSelf);
		bar.value = 0.5f;
		Engine.Step(0.1f);
		Assert.True(arrows.arrowL.activeSelf && arrows.arrowR.activeSelf);
		// Reachability is static state, so it is put back to a reachable value for later tests.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
	}
}
