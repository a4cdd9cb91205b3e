/*
 * Keys 1 and 2 step a stage index down or up, wrapping through stageNameList. Every frame, the
 * selected name is written to GamePreferenceScript.LatestLevel. Key H restores the help text on
 * this object's GUIText.
 */
using UnityEngine;

/// <summary>
/// (仮)テストで仕様するスクリプト
/// </summary>
public class ForceStageSelect : MonoBehaviour {

	GameObject PlayerPref;
	int selectStageIndex = 0;
	string[] stageNameList = {
		"st01_day",
		"st01_night",
		"st02_day",
	};

	void Start () {
	
		PlayerPref = GameObject.Find("PlayerPreferenceObject");

		reWriteComment("[1]Prev Stage,[2]Next Stage");
	}


	void Update () {
		
		if (Input.GetKeyDown(KeyCode.H))
		{
			// ヘルプになおす
			reWriteComment("[1]Prev Stage,[2]Next Stage");
		}

		if (Input.GetKeyDown(KeyCode.Alpha1))
		{
			selectStageIndex -= 1;
			reWriteComment("[1]Prev Stage,[2]Next Stage"
				+ "\n[ " + selectStageIndex.ToString() + " ] Stage Index");
		}
		if (Input.GetKeyDown(KeyCode.Alpha2))
		{
			selectStageIndex += 1;
			reWriteComment("[1]Prev Stage,[2]Next Stage"
				+ "\n[ " + selectStageIndex.ToString() + " ] Stage Index");
		}

		// 値補正
		if (selectStageIndex < 0)
		{
			selectStageIndex = stageNameList.Length - 1;
			reWriteComment("[1]Prev Stage,[2]Next Stage"
				+ "\n[ " + selectStageIndex.ToString() + " ] Stage Index");
		}
		else if (selectStageIndex > stageNameList.Length - 1)
		{
			selectStageIndex = 0;
			reWriteComment("[1]Prev Stage,[2]Next Stage"
				+ "\n[ " + selectStageIndex.ToString() + " ] Stage Index");
		}
		// This is written every frame, not only when the index changes, so LatestLevel always
		// follows the list's current pick.
		PlayerPref.GetComponent<GamePreferenceScript>().LatestLevel = stageNameList[selectStageIndex];
	}



	void reWriteComment(string comment)
	{
		this.guiText.text = comment + "\n-- Debug: key[h] is help --";
	}

}
