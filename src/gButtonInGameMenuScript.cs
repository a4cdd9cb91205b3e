/*
 * Opens the pause panel through its gPanelPauseMenuRootScript whenever the in-game menu button is
 * clicked.
 */
using UnityEngine;

public class gButtonInGameMenuScript : MonoBehaviour
{
	public GameObject PausePanelObject = null;
	private GamePreferenceScript GP_Script;
	
	void Start()
	{
		GP_Script = 
			GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>() as GamePreferenceScript;
	}
	
	void OnClick()
	{
		PausePanelObject.GetComponent<gPanelPauseMenuRootScript>().ShowPausePanel();

	}
}
