/*
 * Forwards each click to the survival tutorial panel's GoNextImage to show the following image.
 */
using UnityEngine;

public class gButtonSurvivalGoNextImageScript : MonoBehaviour
{
	public GameObject TutorialRootPanel;

	// 누르면 다음 이미지로 넘어간다
	void OnClick()
	{
		TutorialRootPanel.GetComponent<gPanelSurvivalTutorialShowScript>().GoNextImage();
	}
}
