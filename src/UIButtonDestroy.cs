using UnityEngine;
using System.Collections;

public class UIButtonDestroy : MonoBehaviour {

	public float delayTime;
	public GameObject destroyObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator delayDestroy(){
		yield return new WaitForSeconds(delayTime);
		Destroy (destroyObj);
	}

	void OnClick()
	{
		// destroyObj is destroyed delayTime seconds after the click.
		StartCoroutine (delayDestroy ());
	}
}
