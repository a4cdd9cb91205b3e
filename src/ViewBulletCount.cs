/*
 * Every frame, rebuilds a status text from GamePreferenceScript and writes it to this object's
 * GUIText. The text shows health, play timer, stage points, remaining and total bullets, and a
 * reloading line while reloading.
 */
using UnityEngine;

/// <summary>
/// プレイヤーの残弾数を表示する
/// </summary>
public class ViewBulletCount : MonoBehaviour {

	GamePreferenceScript GP_Script;
	PlayerBaseScript PlayerScript;

	// Use this for initialization
	void Start () {
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		PlayerScript = GetComponent<PlayerBaseScript>();
	}
	
	// Update is called once per frame
	void Update () {
		
		string UIString = "H" + GP_Script.PlayerHealth.ToString() + "\nS" + GP_Script.PlayerPlayTimer.ToString() + "\n";
		UIString += "PNT:" + GP_Script.CurrentStagePoint.ToString() + "\n";
		UIString += "BulletCount\nRemain:" + GP_Script.BulletCount_RemainNumber.ToString() + "\nAll:" + GP_Script.BulletCount_CurrentTotalNumber.ToString() + "\n";
		
		if (GP_Script.BulletCount_Reloading)
		{
			UIString += "--RELOADING--";
		}

		this.GetComponent<GUIText>().text = UIString;
	}
}
