/*
 * After 0.1 seconds, loads sceneName[1] asynchronously when the saved int flagName is 1, so
 * sceneName needs two entries; otherwise it calls the Novel status manager's callJoker.
 */
using UnityEngine;
using System.Collections;

public class CalneniaAutoLoading : MonoBehaviour {

	public string[] sceneName;
	public string flagName;
	
	// Use this for initialization
	void Start () {	
		StartCoroutine(LoadNextScene());
	}
	
	// Update is called once per frame
	void Update () {	
	}
	
	
	private IEnumerator LoadNextScene(){
		yield return new WaitForSeconds(0.1f);
		if(PlayerPrefs.GetInt(flagName,0) == 1){
			Application.LoadLevelAsync(sceneName[PlayerPrefs.GetInt(flagName,0)]);
		}else{
			Novel.NovelSingleton.StatusManager.callJoker("tall/baseball00",string.Empty);
		}
	}
}
