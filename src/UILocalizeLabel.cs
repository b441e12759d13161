using UnityEngine;

public class UILocalizeLabel : MonoBehaviour {
	
	private CalneniaLocalizeRoot root;
	private UILabel myLabel;
	
	public string jpText = "魔物たちよ　殺されすぎるとは何事だ\n\nまあいくらでも再生してやるがな\n\n\n\nただし無料とは言えぬ　戒めの代わりに\n\n財産の半分を納めてもらおう";
	public string enText = "Oh, Monsters, It's everything is too death. Although I'll revive plenty well. However, not to be said to be “free”. We'll have our pay half of the property instead of the commandments.";
	
	// Use this for initialization
	void Start () {
		// Needs an object named "CalneniaLocalizeRoot". GetLocalize true selects enText and false
		// selects jpText. Values saved in the Inspector replace these defaults.
		root = GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>();
		bool local = root.GetLocalize();
		myLabel = gameObject.GetComponent<UILabel>();
		if (local) {
			myLabel.text = enText;
		} else {
			myLabel.text = jpText;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
