using UnityEngine;
using System;

public enum FormatName
{
	Int,
	Float,
	String,
}
	
/// <summary>
/// On click, stores pref under prefName, parsed according to formatName.
/// </summary>
public class UIButtonSetPrefs : MonoBehaviour {
	
	public FormatName formatName;
	public string prefName;
	public string pref;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick()
	{
		SetPref ();
	}
	
	private void SetPref () {
		if (formatName == FormatName.Int) {
			int prefInt = 0;
			// Text that fails to parse is ignored, and the stored value stays as it was.
			try{
				prefInt = int.Parse (pref);
				PlayerPrefs.SetInt (prefName, prefInt);
			}catch{
				
			}
		} else if (formatName == FormatName.Float) {
			float prefFloat = 0f;
			try{
				prefFloat = float.Parse (pref);
				PlayerPrefs.SetFloat (prefName, prefFloat);
			}catch{
				
			}
		} else if (formatName == FormatName.String) {
			PlayerPrefs.SetString (prefName, pref);
		}
	}
}
