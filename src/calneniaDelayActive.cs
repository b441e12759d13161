/*
 * Counts delayTime down each frame and activates obj once it drops below zero.
 */
using UnityEngine;

public class calneniaDelayActive : MonoBehaviour {
	
	public float delayTime;
	public GameObject obj;
	
	private bool flag = true;
	
	void Update () {
		if(flag){
			delayTime -= Time.deltaTime;
			if(delayTime < 0){
				obj.SetActive(true);
				flag = false;
			}
		}
	}
}
