using UnityEngine;

/// <summary>
/// Upgrade root with the yes/no confirmation. The asking button and the panel it came from are
/// remembered so Yes can pay on that button and both answers can go back to that panel.
/// </summary>
public class gPanelUpgradeRootControlScript : MonoBehaviour {

	public GameObject AskPanel;
	public GameObject QuestionLabel;

	private GameObject typeRoot;
	private GameObject askingButton;

	public void ShowAskMessage(GameObject typeRoot, GameObject askingButton, string question){
		this.typeRoot = typeRoot;
		this.askingButton = askingButton;

		typeRoot.transform.localPosition = new Vector3(0f, 0f, 200f);
		AskPanel.transform.localPosition = Vector3.zero;
		QuestionLabel.GetComponent<UILabel>().text = question;
	}

	public void PayAndReturnToUpgradePanel(){
		askingButton.GetComponent<gButtonUpgradeGoToAskScript>().PayMoneyAndUpgrade();
		// The player stat panel shows the new values.
		foreach(gPanelJeffUpgradeControlListScript S in GetComponentsInChildren<gPanelJeffUpgradeControlListScript>()){
			S.resetValue();
		}
		ReturnToUpgradePanel();
	}

	public void ReturnToUpgradePanel(){
		AskPanel.transform.localPosition = new Vector3(0f, -2000f, 0f);
		typeRoot.transform.localPosition = Vector3.zero;
	}
}
