using UnityEngine;

/// <summary>
/// Buy-gold button. It starts billing the way the play-count purchase does; nothing completes
/// the purchase here.
/// </summary>
public class gButtonAppPurchaseScript : MonoBehaviour {

	private GamePreferenceScript GP_Script;

	void Start(){
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}

	/// <summary>
	/// Acts only when no billing code is pending; the code is set before init.
	/// </summary>
	public void PurchaseGoldPoint(){
		if(GP_Script.InAppBillingCode == 0){
			GameObject.Find("AdMob_GameObject").GetComponent<CustomAdvertisementMangerScript>().HideAdvertisementObject();

			GP_Script.InAppBillingCode = 2000;

			GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
		}
	}
}
