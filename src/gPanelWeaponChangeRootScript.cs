using UnityEngine;

/// <summary>
/// In-game gun/melee switch panel ("Panel-WeaponChange"). Its buttons move the child panels;
/// InitializePosition puts them back where they started, for a new stage.
/// </summary>
public class gPanelWeaponChangeRootScript : MonoBehaviour {

	private Vector3[] startPositions;

	void Start(){
		startPositions = new Vector3[transform.childCount];
		for(int i = 0; i < transform.childCount; i++){
			startPositions[i] = transform.GetChild(i).localPosition;
		}
	}

	public void InitializePosition(){
		for(int i = 0; i < startPositions.Length; i++){
			transform.GetChild(i).localPosition = startPositions[i];
		}
	}
}
