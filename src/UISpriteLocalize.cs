using UnityEngine;

public class UISpriteLocalize : MonoBehaviour {
	
	public GameObject objJPN;
	public GameObject objENG;
	
	private CalneniaLocalizeRoot	root;
	
	// Use this for initialization
	void Start () {
		root = GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>();
		bool local = root.GetLocalize();
		// GetLocalize true hides objJPN and false hides objENG. The kept object keeps whatever
		// active state it had.
		if(local){
			objJPN.SetActive(false);
		}else{
			objENG.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
