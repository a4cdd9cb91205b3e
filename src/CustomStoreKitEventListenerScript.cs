/*
 * Caches the GamePreferenceScript found on the PlayerPreferenceObject when the component starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CustomStoreKitEventListenerScript : MonoBehaviour {
	
	private GamePreferenceScript GP_Script;
	
	private int accessTime;
	// Use this for initialization
	void Start () {
		GP_Script = GameObject.Find ("PlayerPreferenceObject").GetComponent<GamePreferenceScript> ();
	}
	
	/// <summary>
	/// Coroutine that only waits five seconds and then ends; it does nothing unless run through
	/// StartCoroutine.
	/// </summary>
	private IEnumerator AccessToRestore(){
		yield return new WaitForSeconds(5);
	}
	
}
