using UnityEngine;

public class GameCenterStart : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Social.localUser.Authenticate(ProcessAuthentication);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// An empty branch on success; a failure is only logged.
	/// </summary>
	private void ProcessAuthentication(bool success) 
	{
		if(success == true)
		{
		}
		else
		{
		    Debug.Log("Failed to authenticate");
		}
	}
}
