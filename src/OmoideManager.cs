/*
 * Builds the diary list by cloning listObj under listRootObj once per OmoideTitle, lets each
 * OmoideListSet fill itself from its index, enables the UIGrid and shows the owned share as a
 * percentage. OnEnable refreshes the cells once Start has built them. ZukanClose keeps a saved
 * counter and shows an interstitial on every third close when an admob object was found.
 */
using UnityEngine;

public class OmoideManager : MonoBehaviour {

	public GameObject rootObj;
	public GameObject listObj;
	public GameObject listRootObj;
	
	public UILabel compLabel;
	
	public ZukanStatus status;
	
	private int maxLevel;
	
	private UIGrid gridObj;
	
	private OmoideListSet[] listSets;
	
	private bool isCreated;
	
	private CalneniaAdmob admob;

	// Use this for initialization
	void Start () {
		GameObject admobObj = GameObject.Find("admob");
		if(admobObj != null){
			admob = admobObj.GetComponent<CalneniaAdmob>();
		}
		maxLevel = status.OmoideTitle.Length;
		gridObj = listRootObj.GetComponent<UIGrid>();
		listSets = new OmoideListSet[maxLevel];
		// Diary entry 00 is marked owned before the list is built, so it counts toward the gauge
		// from the first build.
		PlayerPrefs.SetInt(status.isHaveFlagNameDiary+"00",1);
		
		ZukanCreate();
		Debug.Log("OmoideManager:maxLevel:" + maxLevel.ToString("00"));
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnEnable(){
		ZukanReset();
	}
	
	
	public void ZukanReset(){
		// OnEnable can run before Start, while listSets is still unset, so refreshing waits for
		// isCreated.
		if(isCreated){
			Debug.Log("OmoideManager:ZukanReset");
			for(int i = 0;i < maxLevel;i++){
				listSets[i].ResetListObj(i);
			}
			SetCompleteGauge();
		}
	}
	
	
	public void ZukanCreate(){
		
		Debug.Log("OmoideManager:ZukanCreate" + maxLevel.ToString());
		for(int i = 0;i < maxLevel;i++){
			GameObject t=NGUITools.AddChild(listRootObj,listObj);
			listSets[i] = t.GetComponent<OmoideListSet>();
			listSets[i].ResetListObj(i);
		}
		gridObj.enabled = true;
		SetCompleteGauge();
		isCreated = true;
	}
	
	
	void SetCompleteGauge(){
		float haveNum = 0;
		for(int i=0;i<maxLevel;i++){
			if(0 < PlayerPrefs.GetInt(status.isHaveFlagNameDiary + i.ToString("00"),0)){
				haveNum++;
			}
		}
		// For example, 7 of 20 owned gives 0.35, shown as 35%.
		compLabel.text = (haveNum/maxLevel).ToString("00%");
	}
	
	
	public void ZukanClose(){
		Debug.Log("admobInters" + PlayerPrefs.GetInt("admobInters",0).ToString());
		PlayerPrefs.SetInt("admobInters", PlayerPrefs.GetInt("admobInters",0) + 1);
		if(3 <= PlayerPrefs.GetInt("admobInters",0)){
			PlayerPrefs.SetInt("admobInters",0);
			if(admob != null){
				admob.ShowInterstitial();
			}
		}
	}	
	
	
	public void ShowZukan(){
		rootObj.SetActive(true);
	}
	
	
	public void HideZukan(){
		Debug.Log("HideZukan");
		rootObj.SetActive(false);
	}		
}
