/*
 * Drives the music and animation components through the test engine and checks their timing: a
 * spawned music object that outlives a scene load and has its pitch set and stepped, pitch steps
 * in either direction, animations started in turn, after a delay, on click or from a queue, and
 * clips or sprites chosen at random, by click or by elapsed time.
 */
using UnityEngine;
using Xunit;

public class AnimationTests : Host {
	[Fact]
	public void OneMusicObjectLivesOnAndItsPitchIsSetAndStepped() {
		GameObject prefab = null;
		Engine.Load(() => {
			prefab = Asset("_BGM");
			BGMPitchChange change = prefab.AddComponent<BGMPitchChange>();
			change.bgm = prefab.AddComponent<AudioSource>();
			change.flag = plusFlag.plus;
			change.newPitch = 1f;
			change.plusPitch = 0.1f;
			change.delayTime = 0.3f;
			change.isPress = true;
			Add<calneniaBGMSpawn>("spawn").bgmObj = prefab;
		});
		Engine.Step(0.1f);
		GameObject bgm = GameObject.Find("_BGM(Clone)");
		Assert.Same(bgm.GetComponent<AudioSource>(), bgm.GetComponent<BGMPitchChange>().bgm);

		Application.LoadLevel("game");
		Engine.Load(() => {
			Add<calneniaBGMSpawn>("spawn").bgmObj = prefab;
			Add<calneniaBGMPitchSet>("pitch").newPitch = 0.8f;
		});
		Engine.Step(0.1f);
		AudioSource song = bgm.GetComponent<AudioSource>();
		// A second spawner ran after the reload, yet the first clone is still the one found, so
		// one music object lives on; the new pitch 0.8 lands on it while the prefab keeps 1.
		Assert.Same(bgm, GameObject.Find("_BGM(Clone)"));
		Assert.Equal(0.8f, song.pitch);
		Assert.Equal(1f, prefab.GetComponent<AudioSource>().pitch);

		// With delayTime 0.3 the pitch is still 0.8 at 0.2 s; one plusPitch step of 0.1 gives
		// about 0.9 by 0.6 s, and by 1.6 s it has reached newPitch 1 and stays there.
		Click(bgm.transform);
		Engine.Play(0.2f);
		Assert.Equal(0.8f, song.pitch);
		Engine.Play(0.4f);
		Assert.InRange(song.pitch, 0.85f, 0.95f);
		Engine.Play(1f);
		Assert.Equal(1f, song.pitch);

		UnityEngine.Object.Destroy(bgm);
		Assert.Null(GameObject.Find("_BGM(Clone)"));
	}

	[Fact]
	public void ThePitchStepsDownToNewPitch() {
		BGMPitchChange change = null;
		Engine.Load(() => {
			change = Add<BGMPitchChange>("bgm");
			change.bgm = change.gameObject.AddComponent<AudioSource>();
			change.flag = plusFlag.minus;
			change.newPitch = 0.5f;
			change.plusPitch = 0.2f;
		});
		// From pitch 1, one downward step of 0.2 gives 0.8 after 0.3 s; ending at exactly 0.5
		// rather than 0.4 shows the steps stop at newPitch.
		change.ChangePitch();
		Engine.Play(0.3f);
		Assert.Equal(0.8f, change.bgm.pitch, 3);
		Engine.Play(1f);
		Assert.Equal(0.5f, change.bgm.pitch);
	}

	[Fact]
	public void AnimationsPlayInTurnQueuedAndDelayed() {
		CalneniaDelayAnimStart inTurn = null;
		Animation queued = null, delayed = null, clicked = null;
		UIPlayAnim player = null;
		Engine.Load(() => {
			inTurn = Add<CalneniaDelayAnimStart>("inTurn");
			inTurn.anims = new[] { Anim(new GameObject("a"), "a"), Anim(new GameObject("b"), "b") };
			inTurn.waitTime = 0.5f;
			queued = Anim(new GameObject("queued"), "walk", "jump", "sit");
			queued.gameObject.AddComponent<NextAnimPlay>().nextAnim = new[] { "jump", "sit" };
			delayed = Anim(new GameObject("delayed"), "intro");
			delayed.gameObject.AddComponent<UIDelayAnim>().delayTime = 0.5f;
			clicked = Anim(new GameObject("target"), "wave");
			player = Add<UIPlayAnim>("player");
			player.obj = clicked.gameObject;
			player.animationName = "wave";
			player.delayTime = 0.5f;
		});
		Engine.Step(0.1f);
		Click(player);
		Assert.True(queued.IsPlaying("jump"));
		Engine.Play(0.3f);
		Assert.False(inTurn.anims[0].isPlaying);
		Assert.False(delayed.isPlaying);
		Assert.False(clicked.isPlaying);
		// At 0.7 s the half-second waits have passed, but only the first in-turn animation plays;
		// the second follows by 1.3 s, when queued has moved on to sit after its one-second jump
		// clip.
		Engine.Play(0.3f);
		Assert.True(inTurn.anims[0].isPlaying);
		Assert.False(inTurn.anims[1].isPlaying);
		Assert.True(delayed.IsPlaying("intro"));
		Assert.True(clicked.IsPlaying("wave"));
		Engine.Play(0.6f);
		Assert.True(inTurn.anims[1].isPlaying);
		Assert.True(queued.IsPlaying("sit"));
	}

	[Fact]
	public void AnimationsArePickedAtRandomCycledByClicksAndSpritesByTime() {
		Animation random = null, cycled = null;
		UIDronborn dronborn = null;
		CalneniaSpriteAnimation sprite = null, fever = null;
		Engine.Load(() => {
			random = Anim(new GameObject("random"), "idle", "blink", "nod");
			random.gameObject.AddComponent<CalneniaRandomAnimPlay>().isSpeedRandom = true;
			cycled = Anim(new GameObject("cycled"), "a", "b");
			dronborn = Add<UIDronborn>("button");
			dronborn.obj = cycled.gameObject;
			dronborn.animationName = new[] { "a", "b" };
			sprite = SpriteAnimation("sprite");
			fever = SpriteAnimation("fever");
			fever.isFeaverMode = true;
		});
		AnimationState playing = null;
		foreach (AnimationState state in random) if (random.IsPlaying(state.name)) playing = state;
		Assert.InRange(playing.speed, 0.75f, 1.25f);

		// Each click plays the next name and wraps after the last: a, b, a.
		Click(dronborn);
		Assert.True(cycled.IsPlaying("a"));
		Click(dronborn);
		Assert.True(cycled.IsPlaying("b"));
		Click(dronborn);
		Assert.True(cycled.IsPlaying("a"));

		UISprite shown = sprite.GetComponent<UISprite>(), fast = fever.GetComponent<UISprite>();
		// Both start as "editor"; at 0.7 s both show s1, at 1.0 s the fever-mode one has wrapped
		// back to s0 while the normal one still shows s1, and the normal one wraps by 1.6 s.
		Engine.Play(0.7f);
		Assert.Equal("s1", shown.spriteName);
		Assert.Equal("s1", fast.spriteName);
		Engine.Play(0.3f);
		Assert.Equal("s1", shown.spriteName);
		Assert.Equal("s0", fast.spriteName);
		Engine.Play(0.6f);
		Assert.Equal("s0", shown.spriteName);
	}

	static CalneniaSpriteAnimation SpriteAnimation(string name) {
		CalneniaSpriteAnimation animation = Add<CalneniaSpriteAnimation>(name);
		animation.gameObject.AddComponent<UISprite>().spriteName = "editor";
		animation.spriteSet = new[] { new AnimSet { spriteName = "s0", time = 0.45f }, new AnimSet { spriteName = "s1", time = 0.95f } };
		return animation;
	}
}
