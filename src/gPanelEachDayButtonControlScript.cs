/*
 * Marks each day's mission button on or off by setting its normal, hover and background sprites,
 * then refreshes the panel.
 */
using UnityEngine;

public class gPanelEachDayButtonControlScript : MonoBehaviour {
	GamePreferenceScript GP_Script;
	public GameObject[] DayButtons;
	void Start(){
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}
	public void reloadAll(){
		foreach(GameObject G in DayButtons){
			// A button is on when the unlock level is at or past its level: unlock level 3 turns
			// on a level 3 button and turns off a level 4 button.
			if(GP_Script.StageUnlockLevel >= G.GetComponent<gButtonMissionSelectedScript>().StageLevel){
				G.GetComponent<UIImageButton>().normalSprite = "Mission_on";
				G.GetComponent<UIImageButton>().hoverSprite = "Mission_on";
				G.transform.Find("Background").GetComponent<UISprite>().spriteName = "Mission_on";
			}else{
				G.GetComponent<UIImageButton>().normalSprite = "Mission_off";
				G.GetComponent<UIImageButton>().hoverSprite = "Mission_off";
				G.transform.Find("Background").GetComponent<UISprite>().spriteName = "Mission_off";
			}
		}
		this.GetComponent<UIPanel>().Refresh();
	}
}
