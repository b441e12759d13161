/*
 * Persists across scenes, restores a saved sound on/off flag at start and sets the global listener
 * volume to 0.5 or 0; SetSoundFlag applies a new value and stores it as a string.
 */
using UnityEngine;

public class CalneniaVolumeManager : MonoBehaviour {
	
	private bool isSoundOk = true;
	
	
	// Use this for initialization
	void Start () {
		gameObject.name = "CalneniaVolumeManager";
		DontDestroyOnLoad(gameObject);
		
		isSoundOk = bool.Parse(PlayerPrefs.GetString("UIButtonAudioSet_isSoundOk","true"));
		SetVolume();
	}
	
	
	// Update is called once per frame
	void Update () {
	}
	
	
	private void SetVolume(){
		if(isSoundOk){
			AudioListener.volume = 0.5f;
		}else{
			AudioListener.volume = 0f;
		}
	}
	
	
	public void SetSoundFlag(bool flag){
		isSoundOk = flag;
		SetVolume();
		PlayerPrefs.SetString("UIButtonAudioSet_isSoundOk",flag.ToString());
	}
	
	
	public bool GetSoundOk(){
		return isSoundOk;
	}
}
