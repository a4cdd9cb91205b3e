/*
 * Ends a cinema by destroying the root object found at Start and force-hiding the chat panel of
 * the current mode.
 */
using UnityEngine;

/// <summary>
/// アニメーションから呼ぶシネマ終了用フラグ。
/// </summary>
public class CinemaEndFromAnimationEndFlagScript : MonoBehaviour {

	GameObject CinemaRoot;

	void Start () {
		CinemaRoot = GameObject.Find("Cinema_Root_Object");
	}
	
	public void AnimationCinemaEndFlag()
	{
		// Nothing happens if the root was missing at Start, or once its destruction has taken
		// effect, because Unity's null check covers destroyed objects.
		if (CinemaRoot != null)
		{
			Destroy(CinemaRoot);
			// The chat window of the current mode, as CinemaCommentWithAnimationFlagScript picks it.
			if (GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>().nowSurvivalMode)
			{
				GameObject.Find("Panel-CinemaChatWindowSV").GetComponent<gPanelCinemaChatScript>().ForceHidePanel();
			}
			else
			{
				GameObject.Find("Panel-CinemaChatWindow").GetComponent<gPanelCinemaChatScript>().ForceHidePanel();
			}
		}
	}
}
