using UnityEngine;

public class Target : MonoBehaviour {
    // Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Clicking this collider sets it as the target of the Player-tagged object's PlayerCombat.
    /// </summary>
    void OnMouseDown() {
        var playerGO = GameObject.FindGameObjectWithTag("Player");
        var playerCombat = playerGO.GetComponent<PlayerCombat>();

        playerCombat.AssignTarget(this);
    }
}
