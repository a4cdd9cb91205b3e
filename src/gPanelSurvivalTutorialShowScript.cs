using UnityEngine;

/// <summary>
/// Survival tutorial: one image shown at a time; after the last one the tutorial closes.
/// </summary>
public class gPanelSurvivalTutorialShowScript : MonoBehaviour {

	public GameObject[] ImageList;

	private int currentIndex = 0;

	void Start(){
		currentIndex = 0;
		ShowImage(currentIndex);
	}

	public void GoNextImage(){
		currentIndex++;
		if(currentIndex >= ImageList.Length){
			// Past the last image: the tutorial closes.
			transform.localPosition = new Vector3(0f, -2000f, 0f);
			return;
		}
		ShowImage(currentIndex);
	}

	void ShowImage(int index){
		for(int i = 0; i < ImageList.Length; i++){
			if(i == index){
				ImageList[i].transform.localPosition = Vector3.zero;
			}else{
				ImageList[i].transform.localPosition = new Vector3(0f, -2000f, 0f);
			}
		}
	}
}
