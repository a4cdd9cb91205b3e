using UnityEngine;
using System.Collections;

/// <summary>
/// First-play button. It plays a cinema scene once per CinemaLevel, or checks remaining plays, and
/// always destroys MyParentPanel at the end.
/// </summary>
public class gButtonPlayWithCinemaScript : MonoBehaviour
{
	// 충전기설치를 완료하지않고 첫 게임으로 진행된 게임 처리방식

//  기본 게임내 규칙은 목숨이 남아 있지 않을 경우 게임을 플레이하지 못하지만 첫째판만은 무조건 플레이 가능하다

	public GameObject MyParentPanel;
	public GameObject NextPanel;
	public bool PlayCinema = true;
	public string CinemaSceneName = string.Empty;

	public int CinemaLevel = 1;

	private GamePreferenceScript GP_Script;
	private GlobalAudioListenerScript AL_Script;
	
	private AsyncOperation async_player;

	private Vector3 FirstPositions = new Vector3();
	
	void Start()
	{
		GP_Script = 
			GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>() as GamePreferenceScript;
		AL_Script = 
			GameObject.Find("PlayerPreferenceObject").GetComponent<GlobalAudioListenerScript>() as GlobalAudioListenerScript;

		FirstPositions = transform.localPosition;
	}

	// 다시 돌아왔을때 위치 초기화
	IEnumerator DelayAppear()
	{
		// Restores the Start position after about 1.6 seconds plus two frames.
		yield return null;
		yield return new WaitForSeconds(1.6f);
		yield return null;

		transform.localPosition = FirstPositions;
	}
	
	void OnClick()
	{
		// StageUnlockLevel is raised to at least 101 and saved before anything else, even when
		// nothing below runs.
		if(GP_Script.StageUnlockLevel < 101)
		{
			GP_Script.StageUnlockLevel = 101;
			GP_Script.saveAllDataWithoutStage();
			// The mission buttons are drawn again against the new unlock level.
			GameObject.Find("RootPanel").GetComponent<gRootGUIPanelScript>().reloadAll();
		}

		// Runs only while CinemaPlayLevel is below CinemaLevel; after that, a click only destroys
		// the parent panel.
		if(GP_Script.CinemaPlayLevel < CinemaLevel)
		{
			// 진행에 대한 안내 페이지의 경우
			if(PlayCinema)
			{
				MyParentPanel.transform.localPosition = new Vector3(0f, -2000f, 0f);
				// Run on the audio listener's object: this button may sit in MyParentPanel, destroyed below.
				AL_Script.StartCoroutine(LoadCinemaScene());
				AL_Script.GlobalAudioOff();
				// Stored and saved when playback starts, so this button will not start the same
				// cinema again.
				GP_Script.CinemaPlayLevel = CinemaLevel;
				GP_Script.saveAllDataWithoutStage();
			}else{
				// 게임을 실질적으로 플레이 하는 부분
				if(GP_Script.PlayerCanPlay_Current < 1)
				{
					// 구입패널처리
					MyParentPanel.transform.localPosition = new Vector3(0f, -2000f, 0f);
					// GameObject.Find returns only active objects, so the purchase panel must be
					// active at this point.
					GameObject.Find("Panel-GoToPlayCountPurchase").GetComponent<gPanelDecreasePlayCountShowStatusScript>().showPlayCountCautionMessage();
				}else{
					MyParentPanel.transform.localPosition = new Vector3(0f, -2000f, 0f);
					NextPanel.transform.localPosition = Vector3.zero;
				}
			}
		}

		// 무조건 삭제처리하는부분
		Destroy(MyParentPanel);
	}
	
	IEnumerator LoadCinemaScene()
	{
		// Loaded additively so the menu scene stays loaded; the one-second wait starts after
		// loading completes.
		async_player = Application.LoadLevelAdditiveAsync (CinemaSceneName);
		yield return async_player;
		yield return new WaitForSeconds(1f);
		
		AL_Script.StartCoroutine(CheckDestroyCinemaRoot());
	}
	
	IEnumerator CheckDestroyCinemaRoot()
	{
		// 다른 오브젝트가 생성될 때 까지
		do{
			yield return null;
		}while(GameObject.Find("Cinema_Root_Object") == null);
		
		yield return new WaitForSeconds(1f);
		
		// 오브젝트가 삭제되며 오브젝트 생성까지 대기
		while(true)
		{
			yield return null;
			
			if(GameObject.Find("Cinema_Root_Object") == null)
			{
				NextPanel.transform.localPosition = Vector3.zero;
				AL_Script.GlobalAudioOn();
				break;
			}
		}
	}
}
