/*
 * Fills the level confirmation panel. loadData loads the preview texture from Resources by scene
 * name and sets the description. It gives the scene name to the yes button and the return panel to
 * the cancel button, and sets the yes button's CanPlay by whether any plays remain. A
 * once-a-second coroutine keeps the plays label showing either the time to the next play or FULL,
 * then the count against the maximum.
 */
using UnityEngine;
using System.Collections;
using System;


public class gPanelAskScript : MonoBehaviour
{
	public GameObject TextureObject;	
	public GameObject TextObject;
	//Common Part;
	public GameObject YesButtonObject ;
	public GameObject CancelButtonObject;
	public GameObject PlayCanNumberLabelObject;
	//Private;
	string LevelName;
	GamePreferenceScript GP_Script;
	
	private void Start (){
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}
	
	private void CheckPlayCanNumber (){
		GP_Script.checkPlayerCanPlayNumber();
		if(GP_Script.PlayerCanPlay_Current > 0){
			YesButtonObject.GetComponent<gButtonAskYesScript>().CanPlay = true;
		}else{
			YesButtonObject.GetComponent<gButtonAskYesScript>().CanPlay = false;
		}
	}
	private IEnumerator CheckCanPlayStatus (){
		string messageLine = string.Empty;
		while(true){
			messageLine = string.Empty;
			if(GP_Script.PlayerCanPlay_Current < GP_Script.PlayerCanPlay_Max){
				// The negated return value is read as 100-nanosecond ticks: -36,000,000,000 gives
				// one hour, shown as 1:0:0 because the parts are not padded.
				TimeSpan Tspan = new TimeSpan(-1*GP_Script.checkPlayerCanPlayNumber());
				messageLine = messageLine + Tspan.Hours + ":"+ Tspan.Minutes + ":" + Tspan.Seconds + "\n\n" ; ;
			}else{
				messageLine = messageLine + " FULL \n\n";
			}
			// A different colour tag marks the count when no plays remain.
			if(GP_Script.PlayerCanPlay_Current == 0){
				messageLine = messageLine + "[FF0000]"+ GP_Script.PlayerCanPlay_Current.ToString() +" / "+ GP_Script.PlayerCanPlay_Max.ToString() + " PLAY" ;
			}else{
				messageLine = messageLine + "[FFFFFF]"+ GP_Script.PlayerCanPlay_Current.ToString() +" / "+ GP_Script.PlayerCanPlay_Max.ToString() + " PLAY" ;
			}
			PlayCanNumberLabelObject.GetComponent<UILabel>().text = messageLine;
			yield return new WaitForSeconds(1.0f);
		}
	}
	
	public void loadData (string LevelSceneName , string LevelComment , GameObject FromObject){
		CheckPlayCanNumber();
		// The plays label follows the count while the panel is up; a new load restarts its loop.
		StopCoroutine("CheckCanPlayStatus");
		StartCoroutine("CheckCanPlayStatus");
		LevelName = LevelSceneName;
		TextureObject.GetComponent<UITexture>().mainTexture = Resources.Load("Textures/LevelViewImages/" + LevelName) as Texture;
		TextObject.GetComponent<UILabel>().text = LevelComment;
		YesButtonObject.GetComponent<gButtonAskYesScript>().LevelSceneName = LevelName;
		CancelButtonObject.GetComponent<gButtonAskCancelScript>().ReturnPanel = FromObject;
		// Frees loaded assets that are no longer referenced, such as a preview texture that was
		// just replaced.
		Resources.UnloadUnusedAssets();
	}
}
