/*
 * On click, writes pref under prefName in PlayerPrefs, parsed as the type formatName selects.
 */
using UnityEngine;
using System;

public enum FormatName
{
	Int,
	Float,
	String,
}
	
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
			// A pref that does not parse, such as "1.5" for Int, is dropped silently and the
			// stored value stays unchanged.
			try{
				PlayerPrefs.SetInt (prefName, int.Parse (pref));
			}catch{
				
			}
		} else if (formatName == FormatName.Float) {
			try{
				PlayerPrefs.SetFloat (prefName, float.Parse (pref));
			}catch{
				
			}
		} else if (formatName == FormatName.String) {
			PlayerPrefs.SetString (prefName, pref);
		}
	}
}
