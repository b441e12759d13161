using UnityEngine;

public class OnNetworkOnlyObject : MonoBehaviour {
	
	void Start () {		
		// Only checks at start; later changes in the network do not bring the object back.
		if(Application.internetReachability == NetworkReachability.NotReachable){				
			gameObject.SetActive(false);
		}else{
		}
	}
	
	
	// Update is called once per frame
	void Update () {
	}
}
