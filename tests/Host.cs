using System;
using System.Globalization;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Does Unity's part for a test: a clean engine, and the helpers a scene's objects are
/// built with.</summary>
public abstract class Host : IDisposable {
	readonly CultureInfo culture = CultureInfo.CurrentUICulture;

	protected Host() {
		Engine.Reset();
	}

	public void Dispose() {
		CultureInfo.CurrentUICulture = culture;
	}

	protected static void SystemLanguage(string name) {
		CultureInfo.CurrentUICulture = new CultureInfo(name);
	}

	protected static T Add<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	protected static GameObject Off(string name) {
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>A prefab: an asset outside the scene, under an inactive holder kept across loads.</summary>
	protected static GameObject Asset(string name) {
		GameObject holder = Off("assets");
		UnityEngine.Object.DontDestroyOnLoad(holder);
		GameObject prefab = new GameObject(name);
		prefab.transform.parent = holder.transform;
		return prefab;
	}

	protected static Animation Anim(GameObject go, params string[] clips) {
		Animation animation = go.AddComponent<Animation>();
		foreach (string clip in clips) {
			animation.clip = animation.clip ?? new AnimationClip { name = clip, length = 1f };
			animation.AddClip(new AnimationClip { name = clip, length = 1f }, clip);
		}
		return animation;
	}

	protected static void Click(Component button) {
		button.gameObject.SendMessage("OnClick");
	}
}
