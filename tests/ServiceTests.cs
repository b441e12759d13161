/*
 * Checks the sharing, store, link and native-popup buttons through static fields of
 * AndroidSocialGate, Application and AndroidMessage that record the last share, opened URL or
 * shown messages. A Facebook share with a picture starts the fever mode at most once a day,
 * tracked under the shareToday preference.
 */
using UnityEngine;
using Xunit;

public class ServiceTests : Host {
	static ShareManager Share(Sns sns, bool addPicture) {
		ShareManager share = Add<ShareManager>("share");
		share.sns = sns;
		share.addPicture = addPicture;
		share.feaverButtonObj = new GameObject("feverButton");
		share.feaverObj = Off("fever");
		return share;
	}

	[Fact]
	public void AFacebookShareWithAPictureStartsTheFeverOnceADay() {
		ShareManager share = null;
		Engine.Load(() => share = Share(Sns.facebook, true));
		// The fever only appears after a step, together with the share and its screen-wide
		// picture.
		Click(share);
		Assert.False(share.feaverObj.activeSelf);
		Engine.Step(0.1f);
		Assert.Equal("facebook.katana", AndroidSocialGate.packageFilter);
		Assert.Equal(CalneniaAllTextInGame.appNameShare, AndroidSocialGate.caption);
		Assert.Equal(CalneniaAllTextInGame.appNameShare + " " + CalneniaAllTextInGame.storeUrlAndroid, AndroidSocialGate.message);
		Assert.Equal(Screen.width, AndroidSocialGate.texture.width);
		Assert.True(share.feaverObj.activeSelf);

		share.feaverObj.SetActive(false);
		// A second share the same day leaves the fever off, and a share manager loaded afterwards
		// hides its fever button.
		Click(share);
		Engine.Step(0.1f);
		Assert.False(share.feaverObj.activeSelf);

		ShareManager later = null;
		Engine.Load(() => later = Share(Sns.facebook, true));
		Assert.False(later.feaverButtonObj.activeSelf);
	}

	[Fact]
	public void ATwitterOrTextOnlyShareStartsNoFever() {
		ShareManager twitter = null, text = null;
		Engine.Load(() => {
			twitter = Share(Sns.twitter, true);
			text = Share(Sns.facebook, false);
		});
		Click(twitter);
		Engine.Step(0.1f);
		Assert.Equal("twi", AndroidSocialGate.packageFilter);
		Assert.NotNull(AndroidSocialGate.texture);
		// A text-only share goes out at the click, with no step, and carries no picture; neither
		// share records the day in shareToday.
		Click(text);
		Assert.Equal("facebook.katana", AndroidSocialGate.packageFilter);
		Assert.Null(AndroidSocialGate.texture);
		Assert.False(twitter.feaverObj.activeSelf || text.feaverObj.activeSelf);
		Assert.Equal("0", PlayerPrefs.GetString("shareToday", "0"));
	}

	[Fact]
	public void TheTweetButtonSharesItsMessageInTheSystemsLanguage() {
		// The English UI culture selects the En fields: messageEn, appNameEn, a space and the URL.
		SystemLanguage("en-US");
		UIButtonTweet tweet = null;
		Engine.Load(() => {
			tweet = Add<UIButtonTweet>("tweet");
			tweet.appNameJp = "皿";
			tweet.appNameEn = "Plate";
			tweet.messageJp = "遊んで ";
			tweet.messageEn = "Play ";
			tweet.shareUrl = "https://example.com/app";
		});
		Engine.Step(0.1f);
		Click(tweet);
		Assert.Equal("Plate", AndroidSocialGate.caption);
		Assert.Equal("Play Plate https://example.com/app", AndroidSocialGate.message);
		Assert.Equal("twi", AndroidSocialGate.packageFilter);
	}

	[Fact]
	public void TheStoreStartsOrIsAskedToBuyAndAnswersUnpaid() {
		UIButtonBuy init = null, buy = null;
		Engine.Load(() => {
			CalneniaAndroidIab store = Add<CalneniaAndroidIab>("store");
			init = Add<UIButtonBuy>("init");
			init.android = store;
			init.isInit = true;
			buy = Add<UIButtonBuy>("buy");
			buy.android = store;
			buy.flag = 2;
		});
		// The store is not connected at the click but is by 0.2 s; a buy click records its flag as
		// the request.
		Click(init);
		Assert.False(init.android.isConnected);
		Engine.Play(0.2f);
		Assert.True(init.android.isConnected);
		Click(buy);
		Assert.Equal(2, buy.android.lastRequest);
	}

	[Fact]
	public void LinksOpenTheRatingPageAndTheAdsUrl() {
		UIButtonReview review = null;
		UIButtonSelfAd selfAd = null;
		Engine.Load(() => {
			review = Add<UIButtonReview>("review");
			selfAd = Add<UIButtonSelfAd>("selfAd");
			selfAd.androidUrl = "https://example.com/more";
		});
		// The review button opens the Android rating URL and the self-ad button its androidUrl.
		Click(review);
		Assert.Equal(CalneniaAllTextInGame.rateUrlAndroid, Application.openedURL);
		Click(selfAd);
		Assert.Equal("https://example.com/more", Application.openedURL);
	}

	[Fact]
	public void TheNativePopupShowsOnEnableOrOnClickOnceWhenAsked() {
		// The shown list is static, so it is emptied first.
		AndroidMessage.shown.Clear();
		UIButtonNativePopup onEnable = null, onClick = null;
		Engine.Load(() => {
			onEnable = Add<UIButtonNativePopup>("welcome");
			onEnable.titleText = "Hello";
			onEnable.messageText = "Welcome";
			onEnable.isOnlyOnce = true;
			onEnable.onceFlagName = "welcomed";
			onClick = Add<UIButtonNativePopup>("help");
			onClick.isShowInClick = true;
			onClick.titleText = "Help";
		});
		// The enable-time popup shows once at load; with isOnlyOnce and its flag, enabling again
		// adds nothing, while the click popup shows on each click, three in all.
		Assert.Equal(new[] { "Hello" }, AndroidMessage.shown.ConvertAll(m => m.title));
		onEnable.gameObject.SetActive(false);
		onEnable.gameObject.SetActive(true);
		Assert.Single(AndroidMessage.shown);

		Click(onClick);
		Click(onClick);
		Assert.Equal(3, AndroidMessage.shown.Count);
		Assert.Equal("Help", AndroidMessage.shown[2].title);
	}
}
