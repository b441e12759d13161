using UnityEngine;

public class UIButtonBuy : MonoBehaviour {

	public CalneniaIosIap ios;
	public CalneniaAndroidIab android;

	public int flag;
	public bool isInit;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		// With isInit set, a click only starts the store, after 0.1 s. Otherwise it buys the
		// product numbered flag.
		if (isInit) {
			Invoke ("InitStore", 0.1f);
		} else {
			android.purchase (flag);
		}
	}

	private void InitStore(){
		android.init ();
	}
}
