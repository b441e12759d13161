/*
 * Returns spawn time, gem level and gem cap through getters; nothing here changes their starting
 * values of 0, 0 and 10.
 */
using UnityEngine;

public class PowerManager : MonoBehaviour {
	
	public ZukanStatus status;
	
	private long spawnTime = 0;
	private int gemLevel = 0;
	private int maxGem   = 10;


	void Awake () {
	}
	

	void Start () {
	}
	
	
	void Update () {
	}
	
	
	public long GetSpawnTime(){
		return spawnTime;
	}
	
	
	public int GetGemLevel(){
		return gemLevel;
	}


	public int GetMaxGem(){
		return maxGem;
	}
}
