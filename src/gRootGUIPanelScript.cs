using UnityEngine;
using System.Collections;

/// <summary>
/// Root of a menu ("RootPanel", and the survival root). Panels are hidden by moving them to
/// y = -2000 and shown again at the origin.
/// </summary>
public class gRootGUIPanelScript : MonoBehaviour {

	/// <summary>
	/// The menu first shows the loaded game state.
	/// </summary>
	void Start(){
		reloadAll();
	}

	/// <summary>
	/// Moves every direct child panel off screen.
	/// </summary>
	public void HideAllPanel(){
		foreach(Transform child in transform){
			child.localPosition = new Vector3(0f, -2000f, 0f);
		}
	}

	/// <summary>
	/// Redraws every panel under this root from the preference data.
	/// </summary>
	public void reloadAll(){
		StartCoroutine("DelayReload");
	}

	/// <summary>
	/// Waits one frame so that panels just activated have run Start, then refreshes them. The
	/// weapon lists are re-activated first so the other panels see the new list.
	/// </summary>
	IEnumerator DelayReload(){
		yield return null;

		foreach(gPanelLevelUnLockWeaponListScript S in GetComponentsInChildren<gPanelLevelUnLockWeaponListScript>()){
			S.reActivateWeaponList();
		}
		foreach(gPanelMissionRootControlScript S in GetComponentsInChildren<gPanelMissionRootControlScript>()){
			S.reloadAll();
			S.resetSelectWeaponView();
		}
		foreach(gPanelListControlScript S in GetComponentsInChildren<gPanelListControlScript>()){
			S.reloadAllPanel();
		}
		foreach(gPanelRewritePanelActiveModeScript S in GetComponentsInChildren<gPanelRewritePanelActiveModeScript>()){
			S.rewritePanelStatus();
		}
		foreach(gPanelJeffUpgradeControlListScript S in GetComponentsInChildren<gPanelJeffUpgradeControlListScript>()){
			S.resetValue();
		}
		foreach(gLabelUserGoldViewScript S in GetComponentsInChildren<gLabelUserGoldViewScript>()){
			S.ReDrawCurrentGold();
		}
	}
}
