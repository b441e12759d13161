/*
 * Shows the screen width and height in two GUIText labels at start.
 */
using UnityEngine;

public class calneniaCheckScreenSize : MonoBehaviour {
	
	public GUIText widthText;
	public GUIText heightText;
	
	void Start () {
		widthText.text = Screen.width.ToString();
		heightText.text = Screen.height.ToString();
	}
}
