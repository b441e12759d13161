using UnityEngine;

public class UIPlayAnim : MonoBehaviour {
	[Header("Message>PlayAnim")]
	public GameObject obj;
	public string animationName;
	public float delayTime;
	
	public bool isOnClick = true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void PlayAnim()
	{
		obj.animation.Play (animationName);
	}
	
	void OnClick()
	{
		if(isOnClick){
			// PlayAnim is invoked by name after delayTime, so renaming it breaks this call. Other
			// objects may also call it directly.
			Invoke ("PlayAnim", delayTime);
		}
	}
}
