/*
 * Shows arrow hints from the scroll bar's value each physics step: at 0 only arrowR shows, at 1
 * only arrowL, and anywhere between both show.
 */
using UnityEngine;

public class UIScrollBarArrows : MonoBehaviour {

	public GameObject arrowL;
	public GameObject arrowR;
	
	private UIScrollBar bar;
	
	// Use this for initialization
	void Start () {
		bar = GetComponent<UIScrollBar>();
	}
	
	void FixedUpdate () {
		if (bar.value == 0) {
			arrowL.SetActive (false);
			arrowR.SetActive (true);
		} else if (bar.value == 1) {
			arrowL.SetActive (true);
			arrowR.SetActive (false);
		} else {
			arrowL.SetActive (true);
			arrowR.SetActive (true);
		}
	}
}
