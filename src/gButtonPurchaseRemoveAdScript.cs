using UnityEngine;

public class gButtonPurchaseRemoveAdScript : MonoBehaviour
{
	private GamePreferenceScript GP_Script;
	
	void Start()
	{
		GP_Script = 
			GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>() as GamePreferenceScript;
	}
	
	void OnClick()
	{
		// The panel is refreshed on every click, even when no purchase follows.
		transform.parent.GetComponent<UIPanel>().Refresh();

		// 광고가 표시할 경우에만 처리
		if(GP_Script.ShowAdvertisment)
		{
			// Requires ads showing and no billing code pending. The code is set before init, so
			// repeat clicks are ignored until it returns to 0.
			if(GP_Script.InAppBillingCode == 0)
			{
				// 애드몹 광고 끄기(인앱빌링 구입시)
				GameObject.Find("AdMob_GameObject").GetComponent<CustomAdvertisementMangerScript>().HideAdvertisementObject();
				
				// 구입시도
				// 광고제거를 구입할 경우(1000원) 인앱빌링상태라면 초기화 다시 시키기
				// 버그로인함
				GP_Script.InAppBillingCode = 4242;
				
				GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
			}
		}
	}
}
