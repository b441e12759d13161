using UnityEngine;

public class calneniaScreenCapture : MonoBehaviour {

	public int captureSize;

	// Use this for initialization
	void Start () {
		// Survives scene loads, so the C key captures in every scene.
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.C)){
			// captureSize is the supersize factor: 2 doubles the width and height of the saved
			// image.
			Application.CaptureScreenshot( System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".png", captureSize);
		}
	}
}
