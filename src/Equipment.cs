using UnityEngine;
using System;

public class Equipment : MonoBehaviour {
    public Weapon mainHand;
    // Use this for initialization
	void Start () {
        if (mainHand != null) {
            var sockets = GetComponentsInChildren<Transform>();
            // Finds the first child transform, this one included, named after the weapon's socket.
            var weaponSocket = Array.Find(sockets, x => x.name == mainHand.socketName);
            mainHand.AttachTo(weaponSocket);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
