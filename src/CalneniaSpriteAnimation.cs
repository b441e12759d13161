/*
 * Loops a UISprite through spriteSet, showing each entry's sprite name for that entry's time in
 * seconds; Update counts down and ChangeSprite moves to the next entry, wrapping to index 0.
 */
using UnityEngine;

[System.Serializable]
public class AnimSet{
	public string spriteName;
	public float time;
}

public class CalneniaSpriteAnimation : MonoBehaviour {

	public AnimSet[] spriteSet;
	private int spriteNow;
	private int spriteMax;
	private float timeNow;
	private UISprite sprite;

	public bool isFeaverMode;

	// Use this for initialization
	void Start () {
		Init();
	}
	
	// Update is called once per frame
	void Update () {
		timeNow -= Time.deltaTime;
		if(timeNow < 0){
			ChangeSprite();
		}
	}

	private void Init(){
		sprite = gameObject.GetComponent<UISprite>();
		spriteMax = spriteSet.Length;
		timeNow = spriteSet [spriteNow].time;
	}

	private void ChangeSprite()
	{
		spriteNow ++;
		if (spriteNow >= spriteMax) {
			spriteNow = 0;
		}
		sprite.spriteName = spriteSet [spriteNow].spriteName;
		timeNow = spriteSet [spriteNow].time;
		if (isFeaverMode) {
			// Fever mode triples the speed: an entry timed 0.9 s shows for 0.3 s.
			timeNow = timeNow / 3;
		}
	}
}
