/*
 * Each time it is enabled, collects the names of the attached Animation's clips and plays one at
 * random, optionally at a random speed between 0.75 and 1.25.
 */
using UnityEngine;

public class CalneniaRandomAnimPlay : MonoBehaviour {
	
	public bool isSpeedRandom;
	private string[] animList;
	
	
	void OnEnable () {
		
		SetAnimList();
		string next = animList[Random.Range(0,animList.Length)];
		animation.Play(next);
		if(isSpeedRandom){
			animation[next].speed = Random.Range(0.75f,1.25f);
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	void SetAnimList(){
			
		int i=0;
        animList = new string[animation.GetClipCount()];
        foreach(AnimationState state in animation)
        {
            animList[i] = state.name;
			i++;
        }
	}
}
