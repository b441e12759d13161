/*
 * On each enable, reads the index the clicked cell saved under popObj and fills the sprite, a
 * one-based numbered name and the optional text labels from that ZukanStatusData entry.
 */
using UnityEngine;

public class ZukanPopup : MonoBehaviour {
	
	public ZukanStatus status;
	
	public UISprite charaSprite;
	public UILabel nameLabel;
	public UILabel text1Label;
	public UILabel text2Label;
	
	public GameObject[] hideObj;
	public GameObject[] displayObj;
	
	
	private int charaFlag;
	
	
	void OnEnable(){
		
		charaFlag = PlayerPrefs.GetInt("popObj",0);

		charaSprite.spriteName = status.spriteName + (charaFlag+1).ToString("00");
		nameLabel.text = (charaFlag+1).ToString("00") + "." + status.zukanStatus[charaFlag].name;
		if(text1Label != null){
			text1Label.text = status.zukanStatus[charaFlag].text1;
		}
		if(text2Label != null){
			text2Label.text = status.zukanStatus[charaFlag].text2;
		}
	}
}
