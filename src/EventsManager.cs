/*
 * Component whose only Start hook holds no code and does nothing.
 */
using UnityEngine;

public class EventsManager : MonoBehaviour {
	
	void Start() {
		
	}
}
