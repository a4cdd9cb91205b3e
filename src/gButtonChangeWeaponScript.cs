/*
 * Stores WeaponStyleCode as the player's weapon style, then swaps panels by position: the parent
 * panel goes to z 100 and the target panel to z -10.
 */
using UnityEngine;

public class gButtonChangeWeaponScript : MonoBehaviour {

    public GameObject TargetObject;
    public GameObject MyParentObject;
    public int WeaponStyleCode;

    private GamePreferenceScript GP_Script;

	// Use this for initialization
	void Start () {
        GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}

    void OnClick()
    {
        GP_Script.PlayerWeaponStyle = WeaponStyleCode;
        MyParentObject.transform.localPosition = new Vector3(0.0f, 0.0f, 100.0f);
        TargetObject.transform.localPosition = new Vector3(0.0f, 0.0f, -10.0f);
    }
}
