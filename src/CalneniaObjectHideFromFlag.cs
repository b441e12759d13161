/*
 * Hides its object at start if the saved int intFlagName, defaulting to 0, equals hideNum.
 */
using UnityEngine;

public class CalneniaObjectHideFromFlag : MonoBehaviour {
	
	public string intFlagName;
	public int hideNum;
	
	void Start () {
		if(hideNum == PlayerPrefs.GetInt(intFlagName,0)){
			gameObject.SetActive(false);
		}
	}
}
