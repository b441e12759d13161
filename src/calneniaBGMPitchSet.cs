using UnityEngine;

public class calneniaBGMPitchSet : MonoBehaviour {
	
	public float newPitch;

	void Start () {
		// Finds the persistent music clone made by calneniaBGMSpawn; does nothing if it is absent.
		GameObject bgm = GameObject.Find("_BGM(Clone)");

		if (bgm != null) {
			AudioSource mySong = bgm.GetComponent<AudioSource>();
			mySong.pitch = newPitch;
		} 
	}
}
