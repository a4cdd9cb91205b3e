/*
 * Drives the mission screen's day pages. ShowPanel pushes every day panel and other panel back to
 * z 300, then brings forward the day page chosen by CurrentMissionPage on the preference object.
 * reloadAll asks each day panel's button script to reload. resetSelectWeaponView waits, then calls
 * SetZeroNextPanel on each listed panel.
 */
using UnityEngine;
using System.Collections;

public class gPanelMissionRootControlScript : MonoBehaviour {
	
	public GameObject[] DayPanelList = null;
	public GameObject[] OtherPanelList = null;
    public GameObject[] SetFirstSelectPanels = null;

    private GamePreferenceScript GP_Script = null;

    // Use this for initialization
    void Start () {
        GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
    }
	
	public void ShowPanel () {
        foreach(GameObject DayPanel in DayPanelList){
            DayPanel.transform.localPosition = new Vector3(0f,0f,300f);
        }
        foreach(GameObject OtherPanel in OtherPanelList){
            OtherPanel.transform.localPosition = new Vector3(0f,0f,300f);
        }
		// CurrentMissionPage must be a valid index into DayPanelList. GP_Script is only set in
		// Start, so this needs Start to have run first.
		DayPanelList[GP_Script.CurrentMissionPage].transform.localPosition = Vector3.zero;
		
	}

    public void reloadAll(){
        foreach(GameObject DayPanel in DayPanelList){
            gPanelEachDayButtonControlScript GP_Script = DayPanel.GetComponent<gPanelEachDayButtonControlScript>();
            GP_Script.reloadAll();
        }
    }


    public void resetSelectWeaponView(){
        StartCoroutine("DelaySelectWindowView");
        
    }

    /// <summary>
    /// Waits one second and then one more frame before it touches the panels.
    /// </summary>
    IEnumerator DelaySelectWindowView() {
        yield return new WaitForSeconds(1.0f);
        yield return null;
        
        foreach(GameObject GO in SetFirstSelectPanels){
            GO.GetComponent<gPanelListControlScript>().SetZeroNextPanel();
        }
    }


}
