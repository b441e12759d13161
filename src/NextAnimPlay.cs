using UnityEngine;

public class NextAnimPlay : MonoBehaviour {

	public string[] nextAnim;

	// Use this for initialization
	void Start () {
		// Queues the clips to follow one another in array order.
		foreach (string anim in nextAnim) {
			animation.PlayQueued (anim);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
