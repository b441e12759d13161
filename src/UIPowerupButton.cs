/*
 * Upgrade button that spends saved coins to raise one saved stat; prices[i] is the cost from level
 * i to i+1, and levels holds each level's stat value. ResetUI reloads coins and level from
 * PlayerPrefs and updates the label, the button state and the gauge. A purchase also refreshes
 * otherButtons and the GemDirector.
 */
using UnityEngine;

public class UIPowerupButton : MonoBehaviour {
	
	public string coinFlagName;
	public string levelFlagName;
	
	public float[] levels;
	public int[] prices;
	public string priceFormat;
	
	public UISprite gaugeSprite;
	public UILabel priceLabel;
	public UISprite buttonSprite;
	
	public UIPowerupButton[] otherButtons;
	public GemDirector manager;
	
	//UI
	private float coinNow;
	private int levelNow;


	void OnEnable(){
		ResetUI();
	}
	

	void Update () {
	}
	
	
	void OnClick(){
		ResetUI();
		
		if(levelNow < prices.Length){
			if(coinNow >= prices[levelNow]){
				
				//Buy
				coinNow -= prices[levelNow];
				PlayerPrefs.SetFloat(coinFlagName,coinNow);
				levelNow++;
				// levels is indexed by the new level, so it needs one more entry than prices.
				PlayerPrefs.SetFloat(levelFlagName,levels[levelNow]);
			    PlayerPrefs.SetInt(levelFlagName + "level",levelNow);
				ResetUI();
				
				foreach(UIPowerupButton ts in otherButtons){
					ts.ResetUI();
				}
				manager.UiReset();
			}
		}
	}
	
	
	public void ResetUI(){
		coinNow	 = PlayerPrefs.GetFloat(coinFlagName,0);
		levelNow = PlayerPrefs.GetInt(levelFlagName + "level",0);
		
		if(levelNow < prices.Length){
			priceLabel.text = prices[levelNow].ToString(priceFormat);
			if(coinNow >= prices[levelNow]){
				collider.enabled = true;
				buttonSprite.spriteName = "SW_kyo_btn_kyouka_on";
			}else{
				collider.enabled = false;
				buttonSprite.spriteName = "SW_kyo_btn_kyouka_off";
			}
		}else{
			priceLabel.text = 0.ToString(priceFormat);
			collider.enabled = false;
			buttonSprite.spriteName = "SW_kyo_btn_saikyou";
		}
		
		gaugeSprite.fillAmount = (float)levelNow / prices.Length;
	}
}
