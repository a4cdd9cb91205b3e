/*
 * Marks which weapon panels may be shown while not active: a panel gets ifNonActiveViewNextPanel
 * true when Z_Level reaches the unlock level at its own index.
 */
using UnityEngine;

public class gPanelLevelUnLockWeaponListScript : MonoBehaviour {
	public GameObject[] WeaponUnlockPanelList;
	public int[] WeaponUnlockIntList;
	GamePreferenceScript GP_Script;
	
	void Start(){
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();

	}
	
	public void reActivateWeaponList(){
		int temp = 0;
		int ZLevel = GP_Script.Z_Level ;
		temp = 0;
		foreach(GameObject WP in WeaponUnlockPanelList){
			// Panels past the end of WeaponUnlockIntList are left unchanged. Unlock levels 1 and 5
			// with Z_Level 3 give true, then false.
			if(WeaponUnlockIntList.Length > temp){
				if(ZLevel >= WeaponUnlockIntList[temp]){
					WP.GetComponent<gPanelStatusScript>().ifNonActiveViewNextPanel = true;
				}else{
					WP.GetComponent<gPanelStatusScript>().ifNonActiveViewNextPanel = false;
				}
			}
			temp ++ ;
		}
	}
}
