using UnityEngine;

public class Pickup : MonoBehaviour {
    public int itemId;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Only colliders with an Inventory collect it; it is destroyed even when the inventory is
    /// full.
    /// </summary>
    void OnTriggerEnter(Collider other) {
        var inventory = other.GetComponent<Inventory>();
        if (inventory != null) {
            inventory.AddItem(itemId);

            Destroy(gameObject);
        }
    }
}
