/*
 * On click, activates all of showObj, then deactivates all of hideObj; an object in both ends up
 * hidden.
 */
using UnityEngine;

public class UIButtonShowSubWindow : MonoBehaviour {

	public GameObject[] showObj;
	public GameObject[] hideObj;

	private void ShowAndHide () {
		foreach (GameObject obj in showObj) {
			obj.SetActive (true);
		}
		foreach (GameObject obj in hideObj) {
			obj.SetActive(false);
		}
	}

	void OnClick()
	{
		ShowAndHide ();
	}
}
