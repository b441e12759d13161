/*
 * On click, sends message to sendObj with flag as its argument.
 */
using UnityEngine;

public class UIButtonSendBool : MonoBehaviour {

	public GameObject sendObj;
	public string message;
	public bool flag;

	void OnClick()
	{
		sendObj.SendMessage (message, flag);
	}
}
