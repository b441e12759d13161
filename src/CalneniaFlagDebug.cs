/*
 * When debugMode is on, draws two buttons that rewrite saved progress in PlayerPrefs: one unlocks
 * all twenty collection entries and marks the ending reached, the other resets collection flags,
 * coins, experience, level and gem upgrades to starting values.
 */
using UnityEngine;

public class CalneniaFlagDebug : MonoBehaviour {
	
	public bool debugMode;
	
	// Use this for initialization
	void Start () {
	}
	
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnGUI() {
		if(debugMode){
			float x = Screen.width;
			float y = Screen.height;
			
			if(GUI.Button(new Rect(0, y/2, x/3, 100), "FULL OPEN")){
				
				int[] newList = new int[20];

				// Reuses the saved levelOrder sequence when one exists; otherwise it writes the
				// order 0 to 19 and marks it created, so the unlock loop keys off the same order.
				if(PlayerPrefs.GetInt("isOrderCreated",0) == 1){
					for(int i = 0; i<20; i++){
					    newList[i] = PlayerPrefs.GetInt("levelOrder" + i.ToString("00"),0);	
					}
				}else{
				    int[] list = {
					0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18
				    };
					for(int i = 0;i < 19;i++){
					    PlayerPrefs.SetInt("levelOrder" + i.ToString("00"), list[i]);
					    newList[i] = list[i];
					}
					PlayerPrefs.SetInt("levelOrder19",19);
					newList[19] = 19;
					PlayerPrefs.SetInt("isOrderCreated",1);
				}

				for(int i = 0;i<20;i++){
					// Keys are zukanOk plus the two-digit entry; for example, order value 7 sets
					// zukanOk07.
					PlayerPrefs.SetInt("zukanOk" + newList[i].ToString("00"),1);
				}
				PlayerPrefs.SetInt("level",20);
				PlayerPrefs.SetInt("ending",1);
			}
			
			if(GUI.Button(new Rect(0, y/2-100, x/3, 100), "FULL CLOSE")){
				for(int i = 0;i<20;i++){
					PlayerPrefs.SetInt("zukanOk" + i.ToString("00"),0);
				}
				PlayerPrefs.SetInt("exp",0);
				PlayerPrefs.SetInt("coin",0);
				PlayerPrefs.SetInt("level",0);
				PlayerPrefs.SetInt("comp",0);
				PlayerPrefs.SetFloat("gemSpeed",10f);
				PlayerPrefs.SetFloat("gemMax",10f);
				PlayerPrefs.SetFloat("gemLuck",0f);
			    PlayerPrefs.SetInt("gemSpeedlevel",0);
			    PlayerPrefs.SetInt("gemMaxlevel",0);
			    PlayerPrefs.SetInt("gemLucklevel",0);
				PlayerPrefs.SetInt("firstPlay",0);
				PlayerPrefs.SetInt("isOrderCreated",0);
				PlayerPrefs.SetInt("ending",0);
			}
		}
	}
}
