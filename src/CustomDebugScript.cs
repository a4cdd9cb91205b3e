/*
 * Holds an int, a float and a bounds value as public fields, which nothing here reads or writes.
 */
using UnityEngine;

/// <summary>
/// デバッグしたい時にEditor上でここの値を見れます。
/// </summary>
public class CustomDebugScript : MonoBehaviour {

	public int DebugInt = 0;
	public float DebugFloat = 0f;
	public Bounds DebugBounds;

	void Start () {
	
	}


}
