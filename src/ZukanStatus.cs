/*
 * Defines the share target choice, one collection entry's name and two texts, and an asset holding
 * the sprite prefix, PlayerPrefs key prefixes, the entries and the diary titles.
 */
using UnityEngine;

[System.Serializable]
public enum Sns
{
    twitter,
    facebook
}
  
[System.Serializable]
public class ZukanStatusData {
	public string name;
	public string text1;
	public string text2;
 }

public class ZukanStatus : ScriptableObject {
	
	public string spriteName;
	
	//Flag
	public string isHaveFlagName;
	public string isHaveFlagNameDiary;
	public string gemSpeedFlagName;
	public string gemMaxFlagName;
	public string gemLuckFlagName;
	
	
	public ZukanStatusData[] zukanStatus;

	public string[] OmoideTitle;
}
