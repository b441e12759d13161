using UnityEngine;

/// <summary>
/// Each click plays the next name in animationName, wrapping to the first after the last.
/// </summary>
public class UIDronborn : MonoBehaviour {

	public GameObject obj;
	
	public string[] animationName;
	
	public float delayTime;
	
	private int animNow;
	
	// Use this for initialization
	void Start () {
	}
	
	
	// Update is called once per frame
	void Update () {
	}
	
	
	public void PlayAnim(){
		obj.animation.Play(animationName[animNow]);
		animNow++;
		if(animNow >= animationName.Length){
			animNow = 0;
		}
	}
	
	
	void OnClick () {
		PlayAnim();
	}

}
