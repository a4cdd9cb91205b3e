/*
 * Every frame, shows the bullet counts as "remain / slot", so 4 of 6 shows "4 / 6". When the slot
 * count is zero or less, it shows "---" instead.
 */
using UnityEngine;

public class gLookBulletCountScript : MonoBehaviour {

	private GamePreferenceScript GP_Script;
	private UILabel label;
	
	void Start () {
		
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();		
		label = GetComponent<UILabel>();
	}
	
	void Update () {
		
		if (GP_Script.BulletCount_SlotNumber > 0) {
			label.text = GP_Script.BulletCount_RemainNumber.ToString() + " / " + GP_Script.BulletCount_SlotNumber.ToString();
		} else {
			label.text = "---";
		}
	}
}
