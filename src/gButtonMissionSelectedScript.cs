/*
 * Handles a stage button. When the saved unlock level has reached this stage, it loads the stage
 * scene name and comment into the confirmation panel and shows that panel. It also stores the next
 * stage level and whether a cinema scene plays before the game in the shared preferences.
 */
using UnityEngine;

public class gButtonMissionSelectedScript : MonoBehaviour
{
	public string StageSceneName = string.Empty;
	public string StageComment = string.Empty;
	public int StageLevel = 0;
	public int NextStageLevel = 0;

	public bool PlayCinema = false;
	public string PlayCinemaSceneName = string.Empty;

	public GameObject MyParentPanel;
	public GameObject AskPanel;

	private GamePreferenceScript GP_Script;
	
	void Start()
	{
		GP_Script = 
			GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>() as GamePreferenceScript;
	}
	
	void OnClick()
	{
		// A locked stage ignores the click. For example, with unlock level 3 a button with
		// StageLevel 4 does nothing.
		if(GP_Script.StageUnlockLevel >= StageLevel)
		{
			MyParentPanel.transform.localPosition = new Vector3(0f, -2000f, 0f);
			
			gPanelAskScript AskPanelScript = AskPanel.GetComponent<gPanelAskScript>();
			AskPanelScript.loadData(StageSceneName, StageComment, MyParentPanel);
			
			MyParentPanel.transform.localPosition = new Vector3(0f, 0f, 100f);
			AskPanel.transform.localPosition = Vector3.zero;
			
			GP_Script.CurrentStageLevel = NextStageLevel;

			if(PlayCinema)
			{
				GP_Script.BeforeGamePlayCinema = true;
				GP_Script.BeforeGamePlayCinemaSceneName = PlayCinemaSceneName;
			}else{
				// The flag is reset explicitly so a cinema chosen by an earlier button does not
				// carry over.
				GP_Script.BeforeGamePlayCinema = false;
			}
		}
	}
}
