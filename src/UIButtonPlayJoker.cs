using UnityEngine;

public class UIButtonPlayJoker : MonoBehaviour {
	
	public string sceneFileName;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick(){
		// Passes sceneFileName to callJoker, with an empty second argument.
		Novel.NovelSingleton.StatusManager.callJoker (sceneFileName, "");
	}
}
