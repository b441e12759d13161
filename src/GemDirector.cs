using UnityEngine;

/// <summary>
/// Shows the coins saved under coinFlagName; the power-up buttons call UiReset after a purchase.
/// </summary>
public class GemDirector : MonoBehaviour {
	
	public string coinFlagName;
	public UILabel coinLabel;
	
	
	public void UiReset(){
		coinLabel.text = PlayerPrefs.GetFloat(coinFlagName,0).ToString();
	}
}
