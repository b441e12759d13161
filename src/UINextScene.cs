/*
 * On click, waits delayTime seconds in a coroutine and then loads sceneName; each extra click
 * starts another coroutine.
 */
using UnityEngine;
using System.Collections;

public class UINextScene : MonoBehaviour {
	
	public float delayTime;
	
	public string sceneName;
	
	public void NextScene () {
		StartCoroutine("goNextScene");
	}
	
	IEnumerator goNextScene () {
		Debug.Log ("Goto1");
		yield return new WaitForSeconds (delayTime);
		Debug.Log ("Goto2");
		Application.LoadLevel (sceneName);
	}
	
	void OnClick()
	{
	    NextScene ();
	}
}
