/*
 * Keeps a fixed number of item slots, all set to InvalidItemId at start. AddItem stores an id in
 * the first empty slot and does nothing when every slot is full.
 */
using UnityEngine;
using System.Collections.Generic;

public class Inventory : MonoBehaviour {
    public const int InvalidItemId = -1;

    public int capacity = 8;
    public List<int> items;

	// Use this for initialization
	void Start () {
        // Capacity is read only here, so changing it later does not resize the list.
        items = new List<int>(capacity);
        for (int i = 0; i < capacity; i++) {
            items.Add(InvalidItemId);
        }

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void AddItem(int itemId) {
        var addSucceed = false;

        for (int i = 0; i < items.Count; i++) {
            if (items[i] == InvalidItemId) {
                items[i] = itemId;
                addSucceed = true;
                break;
            }
        } 

        if (!addSucceed) {
            // no space available
        }
    }
}
