/*
 * Toggles a window animation with a PlayerPrefs flag: WindowOpen plays the open clip when flagName
 * is 0 and the close clip otherwise, flipping the flag; WindowClose always plays close and stores
 * 0.
 */
using UnityEngine;

public class UISubWindowOpen : MonoBehaviour {
	
	public string flagName;
	public string openAnimName;
	public string closeAnimName;
	public GameObject animObj;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void WindowOpen()
	{
		if (PlayerPrefs.GetInt (flagName, 0) == 0) {
			animObj.animation.Play (openAnimName);
			PlayerPrefs.SetInt(flagName,1);
		} else {
			animObj.animation.Play (closeAnimName);
			PlayerPrefs.SetInt(flagName,0);
		}
	}
	
	public void WindowClose()
	{
		animObj.animation.Play (closeAnimName);
		
		PlayerPrefs.SetInt(flagName,0);
	}
}
