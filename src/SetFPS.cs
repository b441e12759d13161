using UnityEngine;

public class SetFPS : MonoBehaviour {
	
	public int fps;
	
	// Use this for initialization
	void Start () {
		// Applies to the whole app until it is changed again.
		Application.targetFrameRate = fps;
	}
	
	
	// Update is called once per frame
	void Update () {
	}
}
