/*
 * Shows a button that opens or closes the inventory of the object tagged Player. While open, it
 * lists every slot's item value, or Empty, in a vertical column.
 */
using UnityEngine;

public class InventoryRenderer : MonoBehaviour {
	private Inventory _inventory;
	private bool _isOpen;
	
	public int SlotHeight = 22;
	public int SlotMarginY = 6;
	
	
	void Start() {
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// With no Player-tagged object at start, _inventory stays null and nothing is drawn.
		if (player != null) {
			_inventory = player.GetComponent<Inventory>();
		}
	}
	
	void Update() {
	}
	
	void OnGUI() {
		if (_inventory != null) {
			if (_isOpen) {
				if (GUI.Button(new Rect(10, 10, 150, 100), "Close Inventory")) {
					_isOpen = false;
				}
				
				for (var i = 0; i < _inventory.capacity; i++) {
					string itemName = "Empty";
					// A value of -1 marks an empty slot.
					if (_inventory.items[i] != -1) { itemName = _inventory.items[i].ToString(); }
					// Slot i starts at y = 120 + i*(SlotHeight+SlotMarginY), so with defaults slot
					// 2 sits at 176.
					GUI.Box(new Rect(10, 120 + (i * (SlotHeight + SlotMarginY)), 100, SlotHeight), itemName);
				}
			} else if (GUI.Button(new Rect(10, 10, 150, 100), "Open Inventory")) {
				_isOpen = true;
			}
		}
	}
}
