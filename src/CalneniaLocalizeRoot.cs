using UnityEngine;

public class CalneniaLocalizeRoot : MonoBehaviour {
	
	public bool isEnglishMode;
	private bool isEnglish;
	
	
	//Localize
	void Awake () {
		gameObject.name = "CalneniaLocalizeRoot";
		DontDestroyOnLoad(gameObject);
		
		// Any system language other than Japanese selects English; isEnglishMode forces English.
		if("Japanese" != Application.systemLanguage.ToString()){
			isEnglish = true;
		}else{
			isEnglish = false;
		}
		if(isEnglishMode){
			isEnglish = true;
		}
	}
	
	
	// Use this for initialization
	void Start () {	
	}
	
	
	// Update is called once per frame
	void Update () {	
	}
	
	
	public bool GetLocalize(){
		return isEnglish;
	}
}
