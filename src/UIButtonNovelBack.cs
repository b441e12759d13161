using UnityEngine;

/// <summary>
/// Waits for the novel message to finish before loading the scene; stop makes the load happen only
/// once.
/// </summary>
public class UIButtonNovelBack : MonoBehaviour {
	
	public string sceneName;
	
	private bool isClick = false;
	private bool stop    = false;
	
	// Use this for initialization
	void Start () {
	}
	
	
	// Update is called once per frame
	void Update () {
		if(isClick && !stop && !Novel.StatusManager.isMessageShowing){
			Application.LoadLevel(sceneName);
			stop = true;
		}
	}
	
	
	void OnClick(){
		isClick = true;
	}
}
