/*
 * Shares the app name and the Android store address, optionally with a screenshot, through an
 * Android share intent aimed at the Twitter or Facebook app, depending on sns. Right after
 * starting a Facebook picture share, it turns on feaverObj once per day and stores the day in
 * PlayerPrefs. OnEnable hides the bonus button when today's key is already stored.
 */
using UnityEngine;
using System.Collections;

public class ShareManager : MonoBehaviour {
	
	public GameObject feaverButtonObj;
	public GameObject feaverObj;
	
	public Sns sns;
	
	private string shareText;
	private string appName = CalneniaAllTextInGame.appNameShare;
	private string shareUrlIos = CalneniaAllTextInGame.storeUrlIOS;
	private string shareUrlAndroid = CalneniaAllTextInGame.storeUrlAndroid;
	
	public bool useFeaver = true;
	public bool addPicture = true;
	private bool feaverOk = true;
	
	// Use this for initialization
	void OnEnable(){
		SetFeaverMode();
	}
	
	
	private void SetFeaverMode(){
		if(useFeaver){
			// The key joins the year and day-of-year digits; OnPostSuccses writes it and this
			// check compares against it.
			if(PlayerPrefs.GetString("shareToday","0") == System.DateTime.Today.Year.ToString() + System.DateTime.Today.DayOfYear.ToString()){
				feaverOk = false;
				feaverButtonObj.SetActive(false);
			}
		}
	}
	
	
	void OnClick(){
		Share();
	}
	
	
	private void Share(){
		
		CreateShareText();
		StartCoroutine(PostScreenshot());
	}
	
	
	private void CreateShareText(){
		string tUrl = shareUrlAndroid;
		shareText = appName;
		shareText += " " + tUrl;
	}
		

	
	private IEnumerator PostScreenshot() {
		
		if(addPicture){
			// ReadPixels needs the finished frame, so the capture waits for end of frame; the
			// texture is destroyed after the intent call.
			yield return new WaitForEndOfFrame ();
			int width = Screen.width;
			int height = Screen.height;
			Texture2D tex = new Texture2D (width, height, TextureFormat.RGB24, false);
			tex.ReadPixels (new Rect (0, 0, width, height), 0, 0);
			tex.Apply ();
			
			if(sns == Sns.twitter){
				AndroidSocialGate.StartShareIntent(appName, shareText, tex,"twi");
			}else{
				AndroidSocialGate.StartShareIntent(appName, shareText, tex,"facebook.katana");
				OnPostSuccses();
			}
			Destroy(tex);
		}else{
			if(sns == Sns.twitter){
				AndroidSocialGate.StartShareIntent(appName, shareText,"twi");
			}else{
				AndroidSocialGate.StartShareIntent(appName, shareText,"facebook.katana");
			}
		}
	}
	
	
	private void OnPostSuccses(){
		Debug.Log("ShareManager:OnPostSuccses");
		if(useFeaver && feaverOk){
			feaverObj.SetActive(true);
			feaverOk = false;
			PlayerPrefs.SetString("shareToday",System.DateTime.Today.Year.ToString() + System.DateTime.Today.DayOfYear.ToString());
		}
	}
}
