/*
 * Reads the device language, showing kekkaVoice only for Japanese; when the calneniaNewRecord pref
 * is 1 it resets it to 0 and, 1.25 seconds later, shows effect plus the Japanese or English new
 * record object.
 */
using UnityEngine;
using System.Collections;

public class calneniaResultVoice : MonoBehaviour {

	public GameObject kekkaVoice;
	public GameObject newRecordJp;
	public GameObject newRecordEn;
	public GameObject effect;

	private string language;

	// Use this for initialization
	void Start () {
		language = Application.systemLanguage.ToString();
		if (Application.platform == RuntimePlatform.Android) {
			AndroidJavaClass localeClass = new AndroidJavaClass("java/util/Locale");
			AndroidJavaObject loc = localeClass.CallStatic<AndroidJavaObject>("getDefault");
			language = loc.Call<string>("getLanguage");
		}
		// Android's Locale reports an ISO code such as "ja", so it is mapped to Unity's "Japanese"
		// name for the checks below.
		if (language == "ja") {
			language = "Japanese";
		}
		if ("Japanese" == language) {
			kekkaVoice.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("calneniaNewRecord", 0) == 1) {
			StartCoroutine ("playNewVoice");
			PlayerPrefs.SetInt("calneniaNewRecord", 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator playNewVoice(){
		yield return new WaitForSeconds (1.25f);
		effect.SetActive(true);
		if ("Japanese" != language) {
			newRecordEn.SetActive (true);
		} else {
			newRecordJp.SetActive (true);
		}
	}
}
