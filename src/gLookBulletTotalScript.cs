/*
 * Every frame, shows the current total bullet count. When the slot count is zero or less, it shows
 * "---" instead of the total.
 */
using UnityEngine;

public class gLookBulletTotalScript : MonoBehaviour {

	private GamePreferenceScript GP_Script;
	private UILabel label;
	
	void Start () {
		
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();		
		label = GetComponent<UILabel>();
		
	}
	
	void Update () {
		
		if (GP_Script.BulletCount_SlotNumber > 0) {
			label.text = GP_Script.BulletCount_CurrentTotalNumber.ToString();
		} else {
			label.text = "---";
		}
	}
}
