/*
 * Flips the sound flag kept by CalneniaVolumeManager on each click and shows okSpriteName or
 * ngSpriteName on buttonSprite to match the flag's current value.
 */
using UnityEngine;

public class UIButtonAudioSet : MonoBehaviour {

	public string okSpriteName;
	public string ngSpriteName;

	public UISprite buttonSprite;
	private CalneniaVolumeManager volumeManager;

	// Use this for initialization
	void Start () {
		// Without a CalneniaVolumeManager object, clicks do nothing and the sprite keeps its
		// editor name.
		GameObject volume = GameObject.Find("CalneniaVolumeManager");
		if(volume != null){
			volumeManager = volume.GetComponent<CalneniaVolumeManager>();
		}
		SetSprite();
	}

	void OnClick()
	{
		ChangeFlag();
	}
	
	private void ChangeFlag(){
		if (null != volumeManager) {
			// Sound on becomes off and off becomes on; the sprite is then redrawn from the value
			// read back from the manager.
			if (volumeManager.GetSoundOk ()) {
				volumeManager.SetSoundFlag (false);
				SetSprite();
			} else {
				volumeManager.SetSoundFlag (true);
				SetSprite();
			}
		}
	}

	private void SetSprite(){
		if (null != volumeManager) {
			if (volumeManager.GetSoundOk ()) {
				buttonSprite.spriteName = okSpriteName;
			} else {
				buttonSprite.spriteName = ngSpriteName;
			}
		}
	}
}
