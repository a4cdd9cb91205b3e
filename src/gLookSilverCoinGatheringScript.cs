/*
 * Animates a silver counter by stepping preSilver toward get_Silver: by 5 a frame while more than
 * 50 behind, and by 2 otherwise. The slider and book label show the remainder of 1000, and preGold
 * holds the thousands for gLookGoldGatherScript. For example, 2350 gives a slider of 0.35, a label
 * of 350 and a preGold of 2.
 */
using UnityEngine;

public class gLookSilverCoinGatheringScript : MonoBehaviour {

	public GameObject BookLabelObject;
	
	public int preGold;
	private int preSilver;
	
	private UISlider UIS;
	private UILabel BookLabel;
	private GamePreferenceScript GP_Script;
	
	void Start () {
		
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		
		UIS = gameObject.GetComponent<UISlider>();
		BookLabel = BookLabelObject.GetComponent<UILabel>();
		
		UIS.sliderValue = (0);
	}
	
	void Update () {
	
		UpdateFunction ();
	
	}
	
	private void UpdateFunction () {
	
		if (preSilver != GP_Script.get_Silver) {
	
			if ((GP_Script.get_Silver - preSilver) > 50) {
				preSilver += 5;
			} else {
				preSilver += 2;
			}
	
			// A drop in silver also lands here after the +2 step, so preSilver snaps straight
			// down.
			if (preSilver > GP_Script.get_Silver) {
				preSilver = GP_Script.get_Silver;
			}
	
			UIS.sliderValue = preSilver%1000/1000f;
			BookLabel.text = (preSilver%1000).ToString();
			
			preGold = preSilver/1000;
			
		}
	
	}
	
	
}
