/*
 * Builds the collection list by cloning listObj under listRootObj once per ZukanStatusData entry,
 * lets each ZukanListSet set itself up from its index and the shared popup, enables the UIGrid
 * after the clones exist, and shows the owned share as a percentage. OnEnable refreshes the cells
 * after Start has built them. ZukanClose keeps a saved counter and shows an interstitial on every
 * third close when an admob object was found.
 */
using UnityEngine;

public class ZukanManager : MonoBehaviour {

	public GameObject rootObj;
	public GameObject listObj;
	public GameObject listRootObj;
	public GameObject popupObj;
	
	public UILabel compLabel;
	
	public ZukanStatus status;
	
	private int maxLevel;
	
	private UIGrid gridObj;
	
	private ZukanListSet[] listSets;
	
	private bool isCreated;
	
	private CalneniaAdmob admob;

	// Use this for initialization
	void Start () {
		GameObject admobObj = GameObject.Find("admob");
		if(admobObj != null){
			admob = admobObj.GetComponent<CalneniaAdmob>();
		}
		maxLevel = status.zukanStatus.Length;
		gridObj = listRootObj.GetComponent<UIGrid>();
		listSets = new ZukanListSet[maxLevel];
		
		ZukanCreate();
		Debug.Log("ZukanManager:maxLevel:" + maxLevel.ToString("00"));
	}
	
	
	void OnEnable(){
		ZukanReset();
	}
	
	
	public void ZukanReset(){
		// OnEnable may run before Start, while listSets is still unset, hence the isCreated check.
		if(isCreated){
			Debug.Log("ZukanManager:ZukanReset");
			for(int i = 0;i < maxLevel;i++){
				listSets[i].ResetListObj(i,popupObj);
			}
			SetCompleteGauge();
		}
	}
	
	
	public void ZukanCreate(){
		Debug.Log("ZukanCreate" + maxLevel.ToString());
		for(int i = 0;i < maxLevel;i++){
			GameObject t=NGUITools.AddChild(listRootObj,listObj);
			listSets[i] = t.GetComponent<ZukanListSet>();
			listSets[i].ResetListObj(i,popupObj);
		}
		gridObj.enabled = true;
		SetCompleteGauge();
		isCreated = true;
	}
	
	
	void SetCompleteGauge(){
		float haveNum = 0;
		for(int i=0;i<maxLevel;i++){
			if(0 < PlayerPrefs.GetInt(status.isHaveFlagName + i.ToString("00"),0)){
				haveNum++;
			}
		}
		compLabel.text = (haveNum/maxLevel).ToString("00%");
	}
	
	
	public void ZukanClose(){
		Debug.Log("admobInters" + PlayerPrefs.GetInt("admobInters",0).ToString());
		PlayerPrefs.SetInt("admobInters", PlayerPrefs.GetInt("admobInters",0) + 1);
		// The saved counter goes 0, 1, 2, 3; reaching 3 triggers the ad and resets it to 0.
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
