using UnityEngine;

/// <summary>
/// In-game gun/melee switch panel ("Panel-WeaponChange"). Its buttons move the child panels;
/// InitializePosition puts them back where they started, for a new stage.
/// </summary>
public class gPanelWeaponChangeRootScript : MonoBehaviour {

	private Transform[] children;
	private Vector3[] startPositions;

	void Start(){
		children = new Transform[transform.childCount];
		startPositions = new Vector3[transform.childCount];
		int i = 0;
		foreach(Transform child in transform){
			children[i] = child;
			startPositions[i] = child.localPosition;
			i++;
		}
	}

	public void InitializePosition(){
		if(children == null){
			return;
		}
		for(int i = 0; i < children.Length; i++){
			if(children[i] != null){
				children[i].localPosition = startPositions[i];
			}
		}
	}
}
