/*
 * Puts a random entry of messages on a UILabel, either every changeTime seconds from Update or
 * each time the object is enabled, as isOnEnable chooses.
 */
using UnityEngine;

public class UILabeRandom : MonoBehaviour {

	public string[] messages;
	public float changeTime;
	public bool isOnEnable;
	private float timeNow;
	
	public UILabel myLabel;
	
	// Use this for initialization
	void Awake () {
		timeNow = changeTime;
		if (myLabel == null) {
			myLabel = gameObject.GetComponent<UILabel>();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!isOnEnable){
			timeNow -= Time.deltaTime;
			if (timeNow < 0) {
				SetRandomLabel();
				timeNow = changeTime;
			}
		}
	}

	void OnEnable () {
		if(isOnEnable){
			SetRandomLabel();
		}
	}
	
	private void SetRandomLabel () {
		// Random.Range with int bounds excludes the upper bound, so any index from 0 to Length-1
		// can be picked.
		myLabel.text = messages [Random.Range (0, messages.Length)];
	}
}
