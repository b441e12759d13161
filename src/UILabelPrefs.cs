using UnityEngine;

public class UILabelPrefs : MonoBehaviour {
	
	public string saveData;
	private UILabel label;
	
	// Use this for initialization
	void Start () {
		label = gameObject.GetComponent<UILabel>();
		Reset ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Rereads the saved int, and a missing key shows 0. This only works after Start has found the
	/// label.
	/// </summary>
	public void Reset () {
		label.text = PlayerPrefs.GetInt (saveData, 0).ToString();
    }
}
