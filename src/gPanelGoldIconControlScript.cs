/*
 * Shows a count of gold marks across three slots, each with a gold and a non-gold icon, by setting
 * icon z values only: slot 0 gets z -20, slot 1 gets -19 and slot 2 gets -18. setGoldIconValue
 * sets the gold icon for each of the first num slots and the non-gold icon for the rest. It leaves
 * the x and y of every icon as they are. Both arrays need at least three entries.
 */
using UnityEngine;
using System.Collections;

public class gPanelGoldIconControlScript : MonoBehaviour {
	public GameObject[] GoldIconList;
	public GameObject[] UnGoldIconList;
	
	/// <summary>
	/// Starts with all three non-gold icons set, which matches a value of 0.
	/// </summary>
	void Start(){
		UnGoldIconList[0].transform.localPosition = new Vector3(UnGoldIconList[0].transform.localPosition.x , UnGoldIconList[0].transform.localPosition.y , -20);
		UnGoldIconList[1].transform.localPosition = new Vector3(UnGoldIconList[1].transform.localPosition.x , UnGoldIconList[1].transform.localPosition.y , -19);
		UnGoldIconList[2].transform.localPosition = new Vector3(UnGoldIconList[2].transform.localPosition.x , UnGoldIconList[2].transform.localPosition.y , -18);
	}
		
	/// <summary>
	/// After 3 seconds, sets the value back to 0.
	/// </summary>
	IEnumerator DelayLoad(){
		yield return new WaitForSeconds(3f);
		setGoldIconValue(0);
	}
	
	/// <summary>
	/// Only the icons named in the branch taken are moved; an icon moved by an earlier call keeps
	/// its z.
	/// </summary>
	public void setGoldIconValue(int num){
		if(num == 3){
			GoldIconList[0].transform.localPosition = new Vector3(GoldIconList[0].transform.localPosition.x , GoldIconList[0].transform.localPosition.y , -20);
			GoldIconList[1].transform.localPosition = new Vector3(GoldIconList[1].transform.localPosition.x , GoldIconList[1].transform.localPosition.y , -19);
			GoldIconList[2].transform.localPosition = new Vector3(GoldIconList[2].transform.localPosition.x , GoldIconList[2].transform.localPosition.y , -18);
		}else if(num == 2){
			GoldIconList[0].transform.localPosition = new Vector3(GoldIconList[0].transform.localPosition.x , GoldIconList[0].transform.localPosition.y , -20);
			GoldIconList[1].transform.localPosition = new Vector3(GoldIconList[1].transform.localPosition.x , GoldIconList[1].transform.localPosition.y , -19);
			UnGoldIconList[2].transform.localPosition = new Vector3(UnGoldIconList[2].transform.localPosition.x , UnGoldIconList[2].transform.localPosition.y , -18);
		}else if(num == 1){
			GoldIconList[0].transform.localPosition = new Vector3(GoldIconList[0].transform.localPosition.x , GoldIconList[0].transform.localPosition.y , -20);
			UnGoldIconList[1].transform.localPosition = new Vector3(UnGoldIconList[1].transform.localPosition.x , UnGoldIconList[1].transform.localPosition.y , -19);
			UnGoldIconList[2].transform.localPosition = new Vector3(UnGoldIconList[2].transform.localPosition.x , UnGoldIconList[2].transform.localPosition.y , -18);
		}else{
			UnGoldIconList[0].transform.localPosition = new Vector3(UnGoldIconList[0].transform.localPosition.x , UnGoldIconList[0].transform.localPosition.y , -20);
			UnGoldIconList[1].transform.localPosition = new Vector3(UnGoldIconList[1].transform.localPosition.x , UnGoldIconList[1].transform.localPosition.y , -19);
			UnGoldIconList[2].transform.localPosition = new Vector3(UnGoldIconList[2].transform.localPosition.x , UnGoldIconList[2].transform.localPosition.y , -18);
		}
	}
}
