/*
 * Exposes selectedGameObject, which starts as a new empty GameObject; Start and Update do nothing.
 */
using UnityEngine;

public class GetCharacterFromClickScript : MonoBehaviour {
	
	public GameObject selectedGameObject = new GameObject();
	
	
	void Start ()
	{}
	
	
	void Update ()
	{}
}
