/*
 * Every frame, copies preGold from the gLookSilverCoinGatheringScript on PreGoldObject into this
 * label, showing the thousands of the eased silver count.
 */
using UnityEngine;

public class gLookGoldGatherScript : MonoBehaviour {

	public GameObject PreGoldObject;
	
	private UILabel GoldLabel;
	private gLookSilverCoinGatheringScript SCGScript;
	
	void Start () {
	
		GoldLabel = gameObject.GetComponent<UILabel>();
		SCGScript = PreGoldObject.GetComponent<gLookSilverCoinGatheringScript>();
		
	}
	
	void Update () {
	
		GoldLabel.text = SCGScript.preGold.ToString(); 
	
	}
}
