/*
 * On press or on release, whichever isPress matches, sends message to target or, when target is
 * unset, to the object found by targetName, then optionally hides itself.
 */
using UnityEngine;

public class UISendMessage : MonoBehaviour {

	public GameObject target;
	public string targetName;
	public string message;
	public bool isPress;
	public bool isSetActiveFalse;

	private void OnPress (bool isDown) {

		if (isDown == isPress) {
			SendMessageToTarget();
			// The sender hides itself once the message is sent.
			if (isSetActiveFalse) {
				gameObject.SetActive (false);
			}
		}
	}

	void SendMessageToTarget (){
		if(target != null){
			target.SendMessage (message);
		} else {
			GameObject.Find (targetName).SendMessage(message);
		}
	}
}
