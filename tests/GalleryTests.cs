/*
 * Exercises the character and diary galleries, the power-up shop and the flag debug panel, all
 * keyed on PlayerPrefs. The galleries build one row per ZukanStatus entry, grey out rows without
 * an owned flag, show a completion percentage and open a popup for owned rows; the shop spends
 * coins to raise a level; the debug panel fills or clears the save data on a tap.
 */
using UnityEngine;
using Xunit;

public class GalleryTests : Host {
	static readonly Color Grey = new Color(0.3f, 0.3f, 0.3f, 1f);

	/// <summary>
	/// Owned flags are the given names plus a two-digit index, such as zukanOk00 or omoideOk02.
	/// </summary>
	static ZukanStatus Status() {
		ZukanStatus status = ScriptableObject.CreateInstance<ZukanStatus>();
		status.spriteName = "chara";
		status.isHaveFlagName = "zukanOk";
		status.isHaveFlagNameDiary = "omoideOk";
		status.zukanStatus = new[] {
			new ZukanStatusData { name = "Maguro", text1 = "red", text2 = "proud" },
			new ZukanStatusData { name = "Tamago", text1 = "sweet", text2 = "shy" },
			new ZukanStatusData { name = "Ikura", text1 = "bright", text2 = "bubbly" },
			new ZukanStatusData { name = "Uni", text1 = "rare", text2 = "spiky" },
		};
		status.OmoideTitle = new[] { "First day", "Festival", "Rain" };
		return status;
	}

	/// <summary>
	/// The list grid starts disabled and the popup inactive; one step after the load the manager is
	/// expected to have filled the list and enabled the grid.
	/// </summary>
	ZukanManager BuildGallery(ZukanStatus status, bool ads = true) {
		ZukanManager manager = null;
		Engine.Load(() => {
			if (ads) Add<CalneniaAdmob>("admob");
			GameObject row = Asset("ListObj");
			GameObject icon = new GameObject("icon");
			icon.transform.parent = row.transform;
			ZukanListSet rowSet = row.AddComponent<ZukanListSet>();
			rowSet.status = status;
			rowSet.spriteObj = icon.AddComponent<UISprite>();
			rowSet.numName = row.AddComponent<UILabel>();
			rowSet.notHaveColor = Grey;

			manager = Add<ZukanManager>("Zukan");
			manager.rootObj = manager.gameObject;
			manager.listObj = row;
			manager.listRootObj = new GameObject("List");
			manager.listRootObj.transform.parent = manager.transform;
			manager.listRootObj.AddComponent<UIGrid>().enabled = false;
			manager.popupObj = Off("Popup");
			manager.popupObj.transform.parent = manager.transform;
			ZukanPopup popup = manager.popupObj.AddComponent<ZukanPopup>();
			popup.status = status;
			popup.charaSprite = manager.popupObj.AddComponent<UISprite>();
			popup.nameLabel = manager.popupObj.AddComponent<UILabel>();
			popup.text1Label = new GameObject("text1").AddComponent<UILabel>();
			popup.text2Label = new GameObject("text2").AddComponent<UILabel>();
			manager.compLabel = manager.gameObject.AddComponent<UILabel>();
			manager.status = status;
		});
		Engine.Step(0.1f);
		return manager;
	}

	[Fact]
	public void TheCharacterGalleryListsRowsAndOpensOwnedOnes() {
		PlayerPrefs.SetInt("zukanOk00", 1);
		PlayerPrefs.SetInt("zukanOk02", 1);
		ZukanManager manager = BuildGallery(Status());
		// Entries 00 and 02 of four are owned: two of four give 50%.
		Assert.Equal("50%", manager.compLabel.text);
		Assert.True(manager.listRootObj.GetComponent<UIGrid>().enabled);
		for (int i = 0; i < 4; i++) {
			// Rows are named ListObj plus a two-digit index; each icon reference must point into
			// its own row copy, and the sprite name is spriteName plus the one-based index, so row
			// 2 shows chara03.
			ZukanListSet row = GameObject.Find("ListObj0" + i).GetComponent<ZukanListSet>();
			Assert.Same(row.transform, row.spriteObj.transform.parent);
			Assert.Equal("chara0" + (i + 1), row.spriteObj.spriteName);
			Assert.Equal("0" + (i + 1), row.numName.text);
			Assert.Equal(i % 2 == 0 ? Color.white : Grey, row.spriteObj.color);
		}

		// Unowned row 01 leaves the popup closed; owned row 02 opens it, hides the list and fills
		// it from entry 2, its name prefixed with the one-based number.
		GameObject.Find("ListObj01").SendMessage("OnClick");
		Assert.False(manager.popupObj.activeSelf);
		GameObject.Find("ListObj02").SendMessage("OnClick");
		ZukanPopup popup = manager.popupObj.GetComponent<ZukanPopup>();
		Assert.True(manager.popupObj.activeSelf);
		Assert.False(manager.listRootObj.activeSelf);
		Assert.Equal("chara03", popup.charaSprite.spriteName);
		Assert.Equal("03.Ikura", popup.nameLabel.text);
		Assert.Equal("bright", popup.text1Label.text);
		Assert.Equal("bubbly", popup.text2Label.text);

		CalneniaAdmob admob = GameObject.Find("admob").GetComponent<CalneniaAdmob>();
		// The first two closes show no interstitial, the third shows one.
		manager.ZukanClose();
		manager.ZukanClose();
		Assert.Equal(0, admob.interstitialsShown);
		manager.ZukanClose();
		Assert.Equal(1, admob.interstitialsShown);
		manager.HideZukan();
		Assert.False(manager.gameObject.activeSelf);
		manager.ShowZukan();
		Assert.True(manager.gameObject.activeSelf);
	}

	[Fact]
	public void ARowNoLongerOwnedDoesNotOpen() {
		PlayerPrefs.SetInt("zukanOk01", 1);
		ZukanManager manager = BuildGallery(Status(), false);
		// Here no ad component exists, so these closes, including the third that shows an ad when
		// one does, must run without it.
		for (int i = 0; i < 3; i++) manager.ZukanClose();
		PlayerPrefs.SetInt("zukanOk01", 0);
		// With the only owned flag cleared, ZukanReset recounts zero of four, shown with two
		// digits as 00%.
		manager.ZukanReset();
		Assert.Equal("00%", manager.compLabel.text);
		GameObject.Find("ListObj01").SendMessage("OnClick");
		Assert.False(manager.popupObj.activeSelf);
		Assert.True(manager.listRootObj.activeSelf);
	}

	[Fact]
	public void TheDiaryGalleryListsItsTitlesWithTheFirstAlwaysOwned() {
		ZukanStatus status = Status();
		PlayerPrefs.SetInt("omoideOk02", 1);
		OmoideManager manager = null;
		Engine.Load(() => {
			// The prefab is named row, yet rows are found as ListObj00 to ListObj02, so the
			// manager names them itself.
			GameObject row = Asset("row");
			OmoideListSet rowSet = row.AddComponent<OmoideListSet>();
			rowSet.status = status;
			rowSet.titleLabel = row.AddComponent<UILabel>();
			rowSet.notHaveColor = Grey;
			manager = Add<OmoideManager>("Omoide");
			manager.listObj = row;
			manager.listRootObj = new GameObject("List");
			manager.listRootObj.AddComponent<UIGrid>();
			manager.compLabel = manager.gameObject.AddComponent<UILabel>();
			manager.status = status;
		});
		Engine.Step(0.1f);
		// Entry 00 counts as owned without a flag and 02 has one: two of three give 66.7%, shown
		// as 67%; only row 1 is grey.
		Assert.Equal("67%", manager.compLabel.text);
		for (int i = 0; i < 3; i++) {
			UILabel title = GameObject.Find("ListObj0" + i).GetComponent<UILabel>();
			Assert.Equal(status.OmoideTitle[i], title.text);
			Assert.Equal(i == 1 ? Grey : Color.white, title.color);
		}
		for (int i = 0; i < 3; i++) manager.ZukanClose();
	}

	[Fact]
	public void APowerUpIsBoughtWhenTheCoinsSuffice() {
		PlayerPrefs.SetFloat("coin", 100f);
		UIPowerupButton speed = null, max = null;
		GemDirector director = null;
		Engine.Load(() => {
			director = Add<GemDirector>("director");
			director.coinFlagName = "coin";
			director.coinLabel = director.gameObject.AddComponent<UILabel>();
			speed = PowerUp("gemSpeed", new[] { 30, 60 }, new[] { 10f, 8f, 6f }, director);
			max = PowerUp("gemMax", new[] { 80 }, new[] { 10f, 20f }, director);
			speed.otherButtons = new[] { max };
			max.otherButtons = new[] { speed };
		});
		Assert.Equal("80", max.priceLabel.text);
		Assert.True(max.collider.enabled);

		// Buying speed level 1 costs 30, leaving 70, stores levels[1] 8, fills the gauge to 1 of 2
		// price steps and shows the next price 60; the max button, at 80, is refreshed as out of
		// reach.
		Click(speed);
		Assert.Equal(70f, PlayerPrefs.GetFloat("coin", 0));
		Assert.Equal(8f, PlayerPrefs.GetFloat("gemSpeed", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("gemSpeedlevel", 0));
		Assert.Equal(0.5f, speed.gaugeSprite.fillAmount);
		Assert.Equal("60", speed.priceLabel.text);
		Assert.Equal("SW_kyo_btn_kyouka_on", speed.buttonSprite.spriteName);
		Assert.Equal("70", director.coinLabel.text);
		Assert.False(max.collider.enabled);
		Assert.Equal("SW_kyo_btn_kyouka_off", max.buttonSprite.spriteName);

		// At 70 coins the disabled max button spends nothing; the second speed purchase costs 60,
		// leaving 10, and at the last level the price shows 0, the button is disabled with the top
		// sprite and the gauge is full.
		Click(max);
		Assert.Equal(70f, PlayerPrefs.GetFloat("coin", 0));
		Click(speed);
		Assert.Equal(10f, PlayerPrefs.GetFloat("coin", 0));
		Assert.Equal("0", speed.priceLabel.text);
		Assert.False(speed.collider.enabled);
		Assert.Equal("SW_kyo_btn_saikyou", speed.buttonSprite.spriteName);
		Assert.Equal(1f, speed.gaugeSprite.fillAmount);
	}

	/// <summary>
	/// levels has one entry more than prices, and after n purchases the stored value is levels[n].
	/// </summary>
	static UIPowerupButton PowerUp(string levelFlagName, int[] prices, float[] levels, GemDirector director) {
		UIPowerupButton button = Add<UIPowerupButton>(levelFlagName);
		button.gameObject.AddComponent<Collider>();
		button.coinFlagName = "coin";
		button.levelFlagName = levelFlagName;
		button.prices = prices;
		button.levels = levels;
		button.priceFormat = "0";
		button.gaugeSprite = button.gameObject.AddComponent<UISprite>();
		button.buttonSprite = new GameObject("sprite").AddComponent<UISprite>();
		button.priceLabel = button.gameObject.AddComponent<UILabel>();
		button.manager = director;
		return button;
	}

	[Fact]
	public void TheDebugPanelOpensInTheSavedOrderAndCloses() {
		CalneniaFlagDebug panel = null;
		Engine.Load(() => panel = Add<CalneniaFlagDebug>("debug"));
		Engine.Step(0.1f);
		PlayerPrefs.SetInt("isOrderCreated", 1);
		PlayerPrefs.SetInt("levelOrder00", 7);
		// In GUI coordinates height / 2 + 50 is below the centre; with debugMode off this tap
		// changes nothing.
		Tap(10, Screen.height / 2 + 50);
		Assert.Equal(0, PlayerPrefs.GetInt("zukanOk07", 0));

		panel.debugMode = true;
		// With the order marked as created and only levelOrder00 stored as 7, zukanOk07 and
		// zukanOk00 are unlocked but not zukanOk05, so the keys follow the saved order; level
		// becomes 20 and ending 1.
		Tap(10, Screen.height / 2 + 50);
		Assert.Equal(1, PlayerPrefs.GetInt("zukanOk07", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("zukanOk00", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("zukanOk05", 0));
		Assert.Equal(20, PlayerPrefs.GetInt("level", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("ending", 0));

		PlayerPrefs.SetFloat("gemSpeed", 3f);
		// A tap above the centre resets: flags, level and the order marker go to 0, gemSpeed back
		// to 10.
		Tap(10, Screen.height / 2 - 50);
		Assert.Equal(0, PlayerPrefs.GetInt("zukanOk07", 1));
		Assert.Equal(10f, PlayerPrefs.GetFloat("gemSpeed", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("level", 1));
		Assert.Equal(0, PlayerPrefs.GetInt("isOrderCreated", 1));

		// With the marker cleared, the next fill builds a new order, mapping index 5 to 5, and
		// unlocks all 20 entries.
		Tap(10, Screen.height / 2 + 50);
		Assert.Equal(5, PlayerPrefs.GetInt("levelOrder05", 0));
		for (int i = 0; i < 20; i++) Assert.Equal(1, PlayerPrefs.GetInt("zukanOk" + i.ToString("00"), 0));
	}

	/// <summary>Releases the mouse at a point given in GUI coordinates, from the top left.</summary>
	static void Tap(float x, float y) {
		// Screen y counts from the bottom, so a GUI y of height / 2 + 50 becomes height / 2 - 50.
		Input.ReleaseMouseButton(0, new Vector3(x, Screen.height - y, 0));
		Engine.Step(0.1f);
	}
}
