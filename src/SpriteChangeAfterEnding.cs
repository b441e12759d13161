/*
 * On start, switches this object's UISprite to endSpriteName when the saved "ending" preference
 * equals 1.
 */
using UnityEngine;

public class SpriteChangeAfterEnding : MonoBehaviour {

	public string endSpriteName;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("ending", 0) == 1) {
			UISprite sprite = gameObject.GetComponent<UISprite>();
			sprite.spriteName = endSpriteName;
		}
	}
}
