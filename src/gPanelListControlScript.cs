/*
 * Pages through PanelList one panel at a time, parking every panel at z 300 and moving the chosen
 * one to the origin. SendNextPanel steps forward or back with wrap-around, checking each panel's
 * status, until it finds one that may be shown or gives up after 101 failed steps. When
 * ControlWeaponEquipment is set, the weapon of the panel at pageNumber when the loop stops goes to
 * GamePreferenceScript and WeaponManager. iAmGunPart decides whether it becomes the main gun or
 * the melee weapon.
 */
using UnityEngine;
using System.Collections;

public class gPanelListControlScript : MonoBehaviour {
	public GameObject[] PanelList;
	public int pageNumber;
	int maxCount;
	public bool UpgradeList = false;
	public bool ControlWeaponEquipment = false;
	public bool iAmGunPart = false;
	GamePreferenceScript GP_Script;
	WeaponManager W_Script;
	void Start(){
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		W_Script = GameObject.Find("WeaponObjectsManager").GetComponent<WeaponManager>();
		HideAllPanel();
		StartCoroutine("DelaySelect");
	}
	
	/// <summary>
	/// The first page is selected after a frame, then 1.3 seconds, then another frame.
	/// </summary>
	IEnumerator DelaySelect(){
		yield return null;
		yield return new WaitForSeconds(1.3f);
		yield return null;
		SendNextPanel(true);
	}
	
	public void SetZeroNextPanel(){
		// Set to -1 so that the forward step lands on index 0.
		pageNumber = -1;
		SendNextPanel(true);
	}
	
	public void SendNextPanel(bool NextPage){
		HideAllPanel();
		maxCount = 0;
		while(true){
			if(NextPage){
				pageNumber++;
				// Wrap example with four panels: going forward, 3 steps to 0, and going back, 0
				// steps to 3. PanelList must not be empty.
				if(pageNumber >= PanelList.Length ){
					pageNumber = 0;
				}
			}else{
				pageNumber--;
				if(pageNumber < 0){
					pageNumber = PanelList.Length-1;
				}
			}
			PanelList[pageNumber].GetComponent<gPanelStatusScript>().reloadActive();
			// Upgrade lists also show an inactive panel whose ifNonActiveViewNextPanel is set,
			// together with its BuyPanel. Other lists show active panels only, and an active panel
			// with a BuyPanel also brings its button's GoToOriginalWeaponPanel to the origin.
			if(UpgradeList){
				if(CheckActive(PanelList[pageNumber])){
					PanelList[pageNumber].transform.localPosition = Vector3.zero;
					break;
				}else{
					if(PanelList[pageNumber].GetComponent<gPanelStatusScript>().ifNonActiveViewNextPanel){
						PanelList[pageNumber].transform.localPosition = Vector3.zero;
						PanelList[pageNumber].GetComponent<gPanelStatusScript>().BuyPanel.transform.localPosition = Vector3.zero;
						break;
					}
				}
			}else{
				if(CheckActive(PanelList[pageNumber])){
					PanelList[pageNumber].transform.localPosition = Vector3.zero;
					if(PanelList[pageNumber].GetComponent<gPanelStatusScript>().BuyPanel != null){
						PanelList[pageNumber].GetComponent<gPanelStatusScript>().BuyPanel.GetComponent<gPanelBuyWeaponStatusScript>().ButtonObject.GetComponent<gButtonBuyWeaponScript>().GoToOriginalWeaponPanel.transform.localPosition = Vector3.zero;
					}
					break;
				}
			}
			
			maxCount++;
			if(maxCount > 100){
				break;
			}
		}
		
		if(ControlWeaponEquipment){
			if(iAmGunPart){
				GP_Script.MainWeaponPath = PanelList[pageNumber].GetComponent<gPanelStatusScript>().WeaponPath;
				GP_Script.OneHandGun = PanelList[pageNumber].GetComponent<gPanelStatusScript>().HandgunWeapon;
				W_Script.MainWeapon = PanelList[pageNumber].GetComponent<gPanelStatusScript>().WeaponGameObject;
			}else{
				GP_Script.MeleeWeaponPath = PanelList[pageNumber].GetComponent<gPanelStatusScript>().WeaponPath;
				W_Script.SecondWeapon = PanelList[pageNumber].GetComponent<gPanelStatusScript>().WeaponGameObject;
			}
		}
	}
	
	bool CheckActive(GameObject PanelObject){
		PanelObject.GetComponent<gPanelStatusScript>().reloadActive();
		return PanelObject.GetComponent<gPanelStatusScript>().panelActive;
	}
	
	public void reloadAllPanel(){
		foreach(GameObject Panel in PanelList){
			Panel.GetComponent<gPanelStatusScript>().reloadActive();
			
		}
		pageNumber -= 1;
		SetZeroNextPanel();
	}
	
	void HideAllPanel(){
		foreach(GameObject Panel in PanelList){
			Panel.transform.localPosition = new Vector3(0,0,300);
		}
	}
}
