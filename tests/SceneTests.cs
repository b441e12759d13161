/*
 * Checks scene flow and window components: entering and leaving the novel, a loading scene
 * choosing its next scene from a stored flag, scene changes on click or tap, sub-windows and
 * delayed destruction or activation. Scene changes are read from Application.loadedLevelName, null
 * while nothing has loaded.
 */
using UnityEngine;
using Xunit;

public class SceneTests : Host {
	[Fact]
	public void TheNovelPlaysScenariosAndGoesBackOnceTheMessageEnds() {
		UIButtonPlayJoker play = null;
		UIButtonNovelBack back = null;
		Engine.Load(() => {
			play = Add<UIButtonPlayJoker>("play");
			play.sceneFileName = "tall/date01";
			back = Add<UIButtonNovelBack>("back");
			back.sceneName = "title";
			Add<CalneniaAutoLoading>("loading").flagName = "novelFlag";
		});
		// The click hands the scenario file to the novel's status manager with an empty label; 0.3
		// s later its file is expected to be tall/baseball00.
		Click(play);
		Assert.Equal("tall/date01", Novel.NovelSingleton.StatusManager.file);
		Assert.Equal("", Novel.NovelSingleton.StatusManager.label);
		Engine.Play(0.3f);
		Assert.Equal("tall/baseball00", Novel.NovelSingleton.StatusManager.file);

		// While a message shows, the back button only waits; the title loads within one step of
		// the message ending.
		Novel.StatusManager.isMessageShowing = true;
		Click(back);
		Engine.Play(0.3f);
		Assert.Null(Application.loadedLevelName);
		Novel.StatusManager.isMessageShowing = false;
		Engine.Step(0.1f);
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void TheLoadingSceneLoadsTheSecondSceneWhenItsFlagIsOne() {
		PlayerPrefs.SetInt("novelFlag", 1);
		Engine.Load(() => {
			CalneniaAutoLoading loading = Add<CalneniaAutoLoading>("loading");
			loading.flagName = "novelFlag";
			loading.sceneName = new[] { "novel", "game" };
		});
		// Flag value 1 selects sceneName[1], loaded on the second step, not the first.
		Engine.Step(0.1f);
		Assert.Null(Application.loadedLevelName);
		Engine.Step(0.1f);
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void AClickOrATapChangesTheScene() {
		UINextScene next = null;
		Engine.Load(() => {
			next = Add<UINextScene>("next");
			next.sceneName = "result";
			next.delayTime = 0.5f;
			Add<CalneniaTapToSkip>("skip").nextScene = "title";
		});
		Engine.Step(0.1f);
		Click(next);
		Engine.Play(0.4f);
		Assert.Null(Application.loadedLevelName);
		Engine.Play(0.2f);
		Assert.Equal("result", Application.loadedLevelName);

		// Time alone loads nothing here; only the mouse release loads nextScene.
		Engine.Load(() => Add<CalneniaTapToSkip>("skip").nextScene = "title");
		Engine.Play(0.3f);
		Assert.Equal("result", Application.loadedLevelName);
		Input.ReleaseMouseButton(0, new Vector3(5, 5, 0));
		Engine.Step(0.1f);
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void TheWaitForTheNextSceneStopsWithItsObject() {
		UINextScene next = null;
		Engine.Load(() => {
			next = Add<UINextScene>("next");
			next.sceneName = "never";
		});
		// The wait is started, then the object switched off and on; nothing may load afterwards.
		next.NextScene();
		next.gameObject.SetActive(false);
		next.gameObject.SetActive(true);
		Engine.Play(0.5f);
		Assert.Null(Application.loadedLevelName);
	}

	[Fact]
	public void SubWindowsOpenAloneAndCloseAgain() {
		SubWindowManager manager = null;
		SubWindowShow show = null;
		UIButtonShowSubWindow showAndHide = null;
		UISubWindowOpen open = null;
		Engine.Load(() => {
			manager = Add<SubWindowManager>("SubWindowManager");
			manager.playerCol = new GameObject("player");
			manager.subWindows = new[] { new GameObject("help"), new GameObject("shop") };
			manager.closeUI = Off("close");
			show = Add<SubWindowShow>("shopButton");
			show.openWindow = manager.subWindows[1];
			showAndHide = Add<UIButtonShowSubWindow>("tab");
			showAndHide.showObj = new[] { Off("page2"), Off("both") };
			showAndHide.hideObj = new[] { new GameObject("page1"), showAndHide.showObj[1] };
			open = Add<UISubWindowOpen>("drawer");
			open.flagName = "drawerOpen";
			open.openAnimName = "open";
			open.closeAnimName = "close";
			open.animObj = Anim(new GameObject("drawerAnim"), "open", "close").gameObject;
		});
		Engine.Step(0.1f);
		Click(show);
		Assert.False(manager.playerCol.activeSelf);
		Assert.False(manager.subWindows[0].activeSelf);
		Assert.True(manager.subWindows[1].activeSelf);
		Assert.True(manager.closeUI.activeSelf);
		manager.CloseWindow();
		Assert.True(manager.playerCol.activeSelf);
		Assert.False(manager.subWindows[1].activeSelf);
		Assert.False(manager.closeUI.activeSelf);

		// The object in both lists ends inactive, so hiding is applied after showing.
		Click(showAndHide);
		Assert.True(showAndHide.showObj[0].activeSelf);
		Assert.False(showAndHide.hideObj[0].activeSelf);
		Assert.False(showAndHide.showObj[1].activeSelf);

		// Each WindowOpen toggles: open and 1 stored, then close and 0; WindowClose turns a stored
		// 1 into 0.
		open.WindowOpen();
		Assert.True(open.animObj.animation.IsPlaying("open"));
		Assert.Equal(1, PlayerPrefs.GetInt("drawerOpen", 0));
		open.WindowOpen();
		Assert.True(open.animObj.animation.IsPlaying("close"));
		Assert.Equal(0, PlayerPrefs.GetInt("drawerOpen", 1));
		PlayerPrefs.SetInt("drawerOpen", 1);
		open.WindowClose();
		Assert.Equal(0, PlayerPrefs.GetInt("drawerOpen", 1));
	}

	[Fact]
	public void TimedObjectsAreDestroyedOrShownLater() {
		GameObject timed = null, hidden = null, target = null;
		UIButtonDestroy button = null;
		Engine.Load(() => {
			timed = Add<calneniaAutoDestroy>("timed").gameObject;
			timed.GetComponent<calneniaAutoDestroy>().destroyTime = 0.5f;
			calneniaDelayActive delay = Add<calneniaDelayActive>("delay");
			delay.delayTime = 0.5f;
			hidden = delay.obj = Off("hidden");
			button = Add<UIButtonDestroy>("button");
			target = button.destroyObj = new GameObject("target");
			button.delayTime = 0.5f;
		});
		Engine.Step(0.1f);
		Click(button);
		// All three timers are 0.5 s: nothing has happened at 0.4 s; by 0.7 s timed and target are
		// destroyed and hidden is shown.
		Engine.Play(0.3f);
		Assert.NotNull(GameObject.Find("timed"));
		Assert.False(hidden.activeSelf);
		Assert.NotNull(GameObject.Find("target"));
		Engine.Play(0.3f);
		Assert.Null(GameObject.Find("timed"));
		// UnityEngine.Object overloads == so that a destroyed object equals null, hence == rather
		// than Assert.Null.
		Assert.True(timed == null);
		Assert.True(hidden.activeSelf);
		Assert.True(target == null);
	}
}
