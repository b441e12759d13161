/*
 * Shows an Android message box with titleText and messageText, on enable or on click as
 * isShowInClick chooses; with isOnlyOnce it appears only while the PlayerPrefs key onceFlagName is
 * 0, then stores 1.
 */
using UnityEngine;

public class UIButtonNativePopup : MonoBehaviour {
	
	public string titleText;
	public string titleTextEn;
	public string messageText;
	public string messageTextEn;
	
	public bool isOnlyOnce;
	public string onceFlagName;
	
	public bool isShowInClick;
	
	private void OnEnable () {
		
		if (!isShowInClick) {
			if (isOnlyOnce) {
				if (PlayerPrefs.GetInt (onceFlagName, 0) == 0) {
					ShowPopup ();
					PlayerPrefs.SetInt (onceFlagName, 1);
				}
			} else {
				ShowPopup ();
			}
		}
	}

	// Update is called once per frame
	void Update () {

	}

	private void OnClick(){
		
		if (isShowInClick) {
			if (isOnlyOnce) {
				if (PlayerPrefs.GetInt (onceFlagName, 0) == 0) {
					ShowPopup ();
					PlayerPrefs.SetInt (onceFlagName, 1);
				}
			} else {
				ShowPopup ();
			}
		}
	}
	
	
	void ShowPopup () {
		AndroidMessage.Create(titleText, messageText);

	}

}
