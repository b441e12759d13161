/*
 * Destroys its own object destroyTime seconds after it starts, using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class calneniaAutoDestroy : MonoBehaviour {
	
	public float destroyTime;
	
	void Start () {
	StartCoroutine("doDestroy");
	}
	
	IEnumerator doDestroy() {
	yield return new WaitForSeconds(destroyTime);
	Destroy(this.gameObject);
   }
}
