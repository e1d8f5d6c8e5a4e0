using System.Collections;
using UnityEngine;

/// <summary>
/// Entry component that publishes itself as instance in Awake. In Start it runs
/// OTTTDAssets.initialInit, then GE_GameData.init, then assets.init, and each coroutine finishes
/// before the next one begins.
/// </summary>
public class GE_Main : MonoBehaviour {
	public static GE_Main instance;
	
	public int levelNum;
	
	void Awake() {
		instance = this;
	}
	
	/// <summary>
	/// Needs OTTTDAssets on the same GameObject: without it, GetComponent gives null and the
	/// initialInit call throws.
	/// </summary>
	IEnumerator Start() {
		OTTTDAssets assets = GetComponent<OTTTDAssets>();
		assets.initialInit();
		yield return StartCoroutine(GE_GameData.init());
		yield return StartCoroutine(assets.init());
	}
	
	public int getLevelNum() {
		return levelNum;
	}
}
