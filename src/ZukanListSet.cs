/*
 * One collection cell: ResetListObj names, numbers and tints it from its index and saved owned
 * flag, and clicking an owned cell saves its index under popObj, opens the popup and hides the
 * cell's parent.
 */
using UnityEngine;

public class ZukanListSet : MonoBehaviour {
	
	public ZukanStatus status;
	
	public UISprite spriteObj;
	public Color notHaveColor;
	public UILabel numName;
	
	private GameObject popupObj;
	
	private int charaFlag;
	private bool isOpenOk;
	private int isGet;
	
	
	public void ResetListObj(int flag,GameObject popup){
		
		charaFlag = flag;
		popupObj = popup;
		
		isGet = PlayerPrefs.GetInt(status.isHaveFlagName + flag.ToString("00"),0);
		// Shown numbers are one-based: index 0 uses sprite suffix and label 01.
		spriteObj.spriteName = status.spriteName + (flag+1).ToString("00");
		numName.text = (flag+1).ToString("00");
		
		if(isGet > 0){
			spriteObj.color = Color.white;
			isOpenOk = true;
		}else{
			spriteObj.color = notHaveColor;
			isOpenOk = false;
		}
		
		gameObject.name="ListObj" + flag.ToString("00");
		
	}
	
	
	void OnClick(){
		if(isOpenOk){
			PlayerPrefs.SetInt("popObj",charaFlag);
			Debug.Log("Show Item " + charaFlag.ToString("00"));
			popupObj.SetActive(true);
			transform.parent.gameObject.SetActive(false);
		}
	}
}
