/*
 * On click, asks the object named SubWindowManager to open openWindow; that object must exist when
 * Start runs.
 */
using UnityEngine;

public class SubWindowShow : MonoBehaviour {

	public GameObject openWindow;
	private SubWindowManager manager;

	// Use this for initialization
	void Start () {
		manager = GameObject.Find ("SubWindowManager").GetComponent<SubWindowManager> ();
	}

	void OnClick(){
		manager.OpenWindow (openWindow);
	}
}
