/*
 * At start, overwrites the saved int saveName with startNum.
 */
using UnityEngine;

public class ResetSaveData : MonoBehaviour {
	
	public string saveName;
	public int startNum;
	
	void Start(){
		PlayerPrefs.SetInt(saveName,startNum);
	}
}
