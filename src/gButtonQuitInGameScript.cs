/*
 * Leaves a running stage by clearing its data in the shared preferences. It then hides this panel
 * and every root panel and returns to the root menu showing the mission list.
 */
using UnityEngine;

public class gButtonQuitInGameScript : MonoBehaviour
{
	public GameObject MyParentPanel;
	public GameObject RootPanelGameObject;
	public GameObject RootMenuPanel;

	private GamePreferenceScript GP_Script;

	void Start()
	{
		GP_Script = 
			GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>() as GamePreferenceScript;
	}

	void OnClick()
	{
		BackToMissionMenu();
	}

	private void BackToMissionMenu()
	{
		// 스테이지 정보를 날리고 화면 전비워진 상태로 변경후 바로 로딩씬으로 이동
		GP_Script.clearStage();

		// The stage data is cleared first, so the mission menu that follows is shown without a
		// stage held.
		MyParentPanel.transform.localPosition = new Vector3(0f, -2000f, 0f);
		RootPanelGameObject.GetComponent<gRootGUIPanelScript>().HideAllPanel();
		RootMenuPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
		RootMenuPanel.GetComponent<gPanelMenuRootScript>().ShowMisson();
	}
}
