using UnityEngine;

/// <summary>
/// Keeps the advert banner on "AdMob_GameObject". The advert service itself is not rebuilt; the
/// banner is only shown or hidden.
/// </summary>
public class CustomAdvertisementMangerScript : MonoBehaviour {

	public GameObject BannerObject;

	private GamePreferenceScript GP_Script;

	void Start(){
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();

		// Ads that were removed stay removed after a restart.
		if(!GP_Script.ShowAdvertisment){
			HideAdvertisementObject();
		}
	}

	public void HideAdvertisementObject(){
		BannerObject.SetActive(false);
	}
}
