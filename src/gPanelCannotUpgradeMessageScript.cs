/*
 * Shows a caution message by pushing each listed panel 2000 back on z and moving itself to the
 * origin; hiding undoes that shift and parks the message at z 200.
 */
using UnityEngine;

public class gPanelCannotUpgradeMessageScript : MonoBehaviour {
	UILabel UILabelScript;
	public GameObject[] PanelList;
	public GameObject TextLabel;
	
	void Start ( ){
		UILabelScript = TextLabel.GetComponent<UILabel>();
	}
	
	/// <summary>
	/// The shift adds to the current z rather than setting it, so each show needs exactly one hide:
	/// two shows followed by one hide leave the panels 2000 back.
	/// </summary>
	public void ShowCautionMessage(){
		
		foreach(GameObject P in PanelList){
			Vector3 nowPosition = P.transform.localPosition;
			P.transform.localPosition = new Vector3(nowPosition.x , nowPosition.y , nowPosition.z + 2000f);
		}
		UILabelScript.text = "You cannot buy or upgrade.\nGold is not enough.";
		transform.localPosition = Vector3.zero;
	}
	public void ShowCautionMaxMessage(){
		foreach(GameObject P in PanelList){
			Vector3 nowPosition = P.transform.localPosition;
			P.transform.localPosition = new Vector3(nowPosition.x , nowPosition.y , nowPosition.z + 2000f);
		}
		UILabelScript.text = "You cannot upgrade.\nIt is upper limit." ;
		transform.localPosition = Vector3.zero;
	}
	
	public void HideCautionMessage(){
		foreach(GameObject P in PanelList){
			Vector3 nowPosition = P.transform.localPosition;
			P.transform.localPosition = new Vector3(nowPosition.x , nowPosition.y , nowPosition.z - 2000f);
		}
		transform.localPosition = new Vector3(0f , 0f , 200f);
	}
}
