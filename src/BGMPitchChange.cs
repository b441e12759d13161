/*
 * Steps an AudioSource's pitch toward newPitch by plusPitch every 0.1 seconds, beginning delayTime
 * seconds after ChangePitch runs; flag sets the direction.
 */
using UnityEngine;

public enum plusFlag
{
	plus,
	minus,
}

public class BGMPitchChange : MonoBehaviour {
	
	public AudioSource bgm;
	public plusFlag flag;
	
	public float newPitch;
	public float plusPitch;
	public float delayTime;

	public bool isPress;
	
	private bool changeOk;
	private float timeNow = 0.1f;
	
	// Use this for initialization
	void Start () {
	}
	
	
	// Update is called once per frame
	void Update () {	
		if(changeOk){
			timeNow -= Time.deltaTime;
			if(timeNow < 0f){
				if(flag == plusFlag.plus){
					bgm.pitch += plusPitch;
					// Stepping ends only on overshoot: from 1.0 by 0.25 toward 1.5, the ticks give
					// 1.25, then 1.5, then 1.75, which is clamped back to 1.5.
					if(bgm.pitch > newPitch){
						bgm.pitch = newPitch;
						changeOk = false;
					}
				}else{
					bgm.pitch -= plusPitch;
					if(bgm.pitch < newPitch){
						bgm.pitch = newPitch;
						changeOk = false;
					}
				}
				timeNow = 0.1f;
			}
		}
	}
	

	void OnClick () {
		if(isPress){
			ChangePitch();
		}
	}
	
	
	public void ChangePitch () {
		Invoke("SetChangeOk",delayTime);
	}
	
	
	private void SetChangeOk () {
		changeOk = true;
	}

}
