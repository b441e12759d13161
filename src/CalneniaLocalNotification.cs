/*
 * Persists across scenes and, through the Android notification manager, schedules three local
 * notifications when the app pauses and cancels them all when it resumes or starts. The first
 * waits a delay computed from the saved gem speed and gem max, and the others wait a day and a
 * week. notificationOk, stored in PlayerPrefs as a string, turns scheduling off.
 */
using UnityEngine;

public class CalneniaLocalNotification : MonoBehaviour {
	
	private string message;
	private string messageDay;
	private string messageWeek;
	
	public ZukanStatus status;
	
	public bool notificationOk = true;
	
	// Use this for initialization
	void Start () {
		gameObject.name = "CalneniaLocalNotification";
		DontDestroyOnLoad(gameObject);
		
		notificationOk = bool.Parse(PlayerPrefs.GetString("notificationOk","true"));
		
		CancelNotification();
		SetText();
	}
	
	
	void OnApplicationPause ( bool pauseStatus ) {
        if (pauseStatus){
			Debug.Log("CalneniaLocalNotification: applicationWillResignActive or onPause");
			SetNotification();
        }else{
			Debug.Log("CalneniaLocalNotification: applicationDidBecomeActive or onResume");
			CancelNotification();
		}
    }
	
	
	void SetText(){
		message = CalneniaAllTextInGame.notificationText;
		messageDay = CalneniaAllTextInGame.notificationTextDay;
		messageWeek = CalneniaAllTextInGame.notificationTextWeek;
	}
	
	
	private void CancelNotification(){
		AndroidNotificationManager.instance.CancelAllLocalNotifications();
	}
	
	
	public void SetNotification(){
		
		CancelNotification();

		if(notificationOk){
			string title = CalneniaAllTextInGame.appName;
			// The delay is speed times max plus 10, so the defaults of 10 and 10 give 110; each
			// float is cut to an int first, so 2.5 counts as 2.
			int gemTime = (int)PlayerPrefs.GetFloat(status.gemSpeedFlagName,10);
			gemTime *= (int)PlayerPrefs.GetFloat(status.gemMaxFlagName,10);
			gemTime += 10;
			int day = 60 * 60 * 24;
			int week = day * 7;

			AndroidNotificationManager.instance.ScheduleLocalNotification (title, message, gemTime);
			AndroidNotificationManager.instance.ScheduleLocalNotification (title, messageDay, day);
			AndroidNotificationManager.instance.ScheduleLocalNotification (title, messageWeek, week);
		}
	}
	
	
	public void SetNotificationFlag(bool flag){
		if(!flag){
			CancelNotification();
		}
		notificationOk = flag;
		PlayerPrefs.SetString("notificationOk",flag.ToString());
	}
	
	
	public bool GetNotificationOk(){
		return notificationOk;
	}
}
