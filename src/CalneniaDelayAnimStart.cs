using UnityEngine;

/// <summary>
/// Plays anims in order, one every waitTime seconds, each only once.
/// </summary>
public class CalneniaDelayAnimStart : MonoBehaviour {
	
	public Animation[] anims;
	public float waitTime;
	
	private float timeNow;
	private int animCount;
	
	// Use this for initialization
	void Start () {
		timeNow = waitTime;
		animCount = anims.Length;
	}
	
	
	// Update is called once per frame
	void Update () {
		timeNow -= Time.deltaTime;
		if(timeNow < 0f && animCount > 0){
			// animCount counts down, so this index runs 0, 1, 2, and so on.
			anims[anims.Length - animCount].Play();
			animCount--;
			timeNow = waitTime;
		}
	}
}
