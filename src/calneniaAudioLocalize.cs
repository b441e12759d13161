/*
 * Activates the English or Japanese audio object by device language; on Android it reads Java's
 * default Locale language code and maps "ja" to Japanese, and elsewhere it uses Unity's system
 * language.
 */
using UnityEngine;

public class calneniaAudioLocalize : MonoBehaviour {
	
	public GameObject audioJPN;
	public GameObject audioENG;
	private string language;
		
	void Start (){		
		language =  UnityEngine.Application.systemLanguage.ToString();
		if(UnityEngine.Application.platform == RuntimePlatform.Android){
			AndroidJavaObject l  =(new AndroidJavaClass("java/util/Locale"))
	                     .CallStatic<AndroidJavaObject>("getDefault");
	    	language = l.Call<string>("getLanguage");
		}
		if(language == "ja"){
			language = "Japanese";
		}
		
		if("Japanese" != language ){
			audioENG.SetActive(true);
		}else{
			audioJPN.SetActive(true);
		}
	}
}
