/*
 * Switches the interface from the single-player root panel to the survival root panel, recentres
 * the survival menu, sets the survival flag in the shared preferences and reloads the survival
 * panels.
 */
using UnityEngine;

public class gButtonGoToSurvivalModeScript : MonoBehaviour
{
	public GameObject SingleRootPanel;
	public GameObject SurvivalRootPanel;

	public GameObject MenuRootPanelSV;

	private GamePreferenceScript GP_Script;

	void Start()
	{
		GP_Script = 
			GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>() as GamePreferenceScript;
	}
	
	
	void OnClick()
	{
		// 버튼 동작 처리
		ShowMenu();

		// The public ShowMenu only swaps panels, so calling it from code alone leaves the mode
		// flag unchanged.
		GP_Script.nowSurvivalMode = true;
		SurvivalRootPanel.GetComponent<gRootGUIPanelScript>().reloadAll();
	}

	public void ShowMenu()
	{
		SingleRootPanel.SetActive(false);
		SurvivalRootPanel.SetActive(true);
		MenuRootPanelSV.transform.localPosition = Vector3.zero;
	}

}
