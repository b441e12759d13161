using UnityEngine;
using System.Collections;

public class calneniaItemCapture : MonoBehaviour {

	public GameObject[] captureItems;

	// Use this for initialization
	IEnumerator Start () {
		foreach(GameObject obj in captureItems){
			obj.SetActive(true);
			Application.CaptureScreenshot(obj.name + ".png");
			yield return new WaitForSeconds(1f);
			obj.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
