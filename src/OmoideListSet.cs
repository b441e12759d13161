using UnityEngine;

/// <summary>
/// One diary row in the gallery; owned entries show white, the others notHaveColor.
/// </summary>
public class OmoideListSet : MonoBehaviour {
	
	public ZukanStatus status;
	
	public UILabel titleLabel;
	public Color notHaveColor;
	
	
	public void ResetListObj(int flag){
		
		int isGet = PlayerPrefs.GetInt(status.isHaveFlagNameDiary + flag.ToString("00"),0);
		titleLabel.text = status.OmoideTitle[flag];
		
		if(isGet > 0){
			titleLabel.color = Color.white;
		}else{
			titleLabel.color = notHaveColor;
		}
		
		gameObject.name="ListObj" + flag.ToString("00");
	}
}
