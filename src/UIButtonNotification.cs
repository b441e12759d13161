using UnityEngine;

public class UIButtonNotification : MonoBehaviour {
	
	public string okSpriteName;
	public string ngSpriteName;
	
	public UISprite buttonSprite;
	private CalneniaLocalNotification notification;
	
	// Use this for initialization
	void Start () {
		// Without a CalneniaLocalNotification object, the button ignores clicks and keeps the
		// sprite set in the editor.
		GameObject notify = GameObject.Find("CalneniaLocalNotification");
		if(notify != null){
			notification = notify.GetComponent<CalneniaLocalNotification>();
		}
		SetSprite();
	}
	
	void OnClick()
	{
		ChangeFlag();
	}
	
	/// <summary>
	/// Toggles the notification flag, then redraws the sprite from the state the manager reports.
	/// </summary>
	private void ChangeFlag(){
		if (null != notification) {
			if (notification.GetNotificationOk ()) {
				notification.SetNotificationFlag (false);
				SetSprite();
			} else {
				notification.SetNotificationFlag (true);
				SetSprite();
			}
		}
	}
	
	private void SetSprite(){
		if (null != notification) {
			if (notification.GetNotificationOk ()) {
				buttonSprite.spriteName = okSpriteName;
			} else {
				buttonSprite.spriteName = ngSpriteName;
			}
		}
	}
}
