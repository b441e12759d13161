using UnityEngine;

public class UIPanelAlwaysOnScreen : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Clipping is turned off in Awake, so no child is cut off at the panel bounds.
		UIPanel up = GetComponent<UIPanel> ();
		up.clipping = UIDrawCall.Clipping.None;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
