/*
 * Switches sub windows: OpenWindow hides all of subWindows, then shows the given one plus closeUI
 * and disables playerCol; CloseWindow hides all windows and closeUI and enables playerCol again.
 */
using UnityEngine;

public class SubWindowManager : MonoBehaviour {

	public GameObject playerCol;
	public GameObject[] subWindows;
	public GameObject closeUI;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CloseWindow(){
		playerCol.SetActive (true);
		foreach (GameObject winObj in subWindows) {
			winObj.SetActive(false);
		}
		closeUI.SetActive (false);
	}

	public void OpenWindow(GameObject obj){
		playerCol.SetActive (false);
		foreach (GameObject winObj in subWindows) {
			winObj.SetActive(false);
		}
		obj.SetActive (true);
		closeUI.SetActive (true);
	}
}
