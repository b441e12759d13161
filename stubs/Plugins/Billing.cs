// Stand-in for the in-app billing components: there is no store here. init connects to this
// stand-in's store, and every purchase is answered unpaid, so nothing is bought.
using UnityEngine;

public class CalneniaAndroidIab : MonoBehaviour {
	public bool isConnected;
	public int lastRequest = -1;

	public void init() {
		isConnected = true;
		Debug.Log("CalneniaAndroidIab: store connected");
	}

	public void purchase(int product) {
		lastRequest = product;
		Debug.Log("CalneniaAndroidIab: purchase " + product + " answered unpaid");
	}
}

public class CalneniaIosIap : MonoBehaviour {
}
