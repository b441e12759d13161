using UnityEngine;

public class UIButtonAudioSet : MonoBehaviour {

	public string okSpriteName;
	public string ngSpriteName;

	public UISprite buttonSprite;
	private CalneniaVolumeManager notification;

	// Use this for initialization
	void Start () {
		// Without a CalneniaVolumeManager object, clicks do nothing and the sprite keeps its
		// editor name.
		GameObject volume = GameObject.Find("CalneniaVolumeManager");
		if(volume != null){
			notification = volume.GetComponent<CalneniaVolumeManager>();
		}
		SetSprite();
	}

	void OnClick()
	{
		ChangeFlag();
	}
	
	/// <summary>
	/// Flips the sound flag, then redraws the sprite from the state the manager reports.
	/// </summary>
	private void ChangeFlag(){
		if (null != notification) {
			if (notification.GetSoundOk ()) {
				notification.SetSoundFlag (false);
				SetSprite();
			} else {
				notification.SetSoundFlag (true);
				SetSprite();
			}
		}
	}

	private void SetSprite(){
		if (null != notification) {
			if (notification.GetSoundOk ()) {
				buttonSprite.spriteName = okSpriteName;
			} else {
				buttonSprite.spriteName = ngSpriteName;
			}
		}
	}
}
