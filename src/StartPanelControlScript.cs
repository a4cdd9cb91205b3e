using UnityEngine;

public class StartPanelControlScript : MonoBehaviour {

	public GameObject StartMenuPanel;

	public void ViewStartMenu(){
		StartMenuPanel.transform.localPosition = Vector3.zero;
	}
}
