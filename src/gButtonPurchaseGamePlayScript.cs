using UnityEngine;

public class gButtonPurchaseGamePlayScript : MonoBehaviour
{
	public bool Infinity = false;

	private GamePreferenceScript GP_Script;

	void Start()
	{
		GP_Script = 
			GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>() as GamePreferenceScript;
	}

	void OnClick()
	{
		PurchasePlayCount();
	}

	public void PurchasePlayCount()
	{
		// Acts only when no billing code is set. Ads are hidden before the 99 check, so they stay
		// hidden even when that check blocks the purchase.
		if(GP_Script.InAppBillingCode == 0)
		{
			// 애드몹 광고 끄기(인앱빌링 구입시)
			GameObject.Find("AdMob_GameObject").GetComponent<CustomAdvertisementMangerScript>().HideAdvertisementObject();
			
			// 구입시도
			// 무한이 아닐경우
			if(!Infinity)
			{
				// 인앱빌링 체크
				if(GP_Script.PlayerCanPlay_Current > 99 || GP_Script.PlayerCanPlay_Max > 99)
				{
				}else{
					// 3000원에 대한 인앱빌링(직원님 말에 의하면 3000원으로 최대 99 까지 채워질수있다고하니 스크립트로 
					// 체크해서 최대 99까지만 충전될수있도록한다)
					
					GP_Script.InAppBillingCode = 3000;
					
					// The code is set before init, so later clicks do nothing until it returns to
					// 0. Above 99 current or max plays, neither branch sets it.
					GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
				}
			}else{
				// 무한채우기(충전기) 구입을 하고(1000원) 인앱빌링상태라면 초기화 다시 시키기
				// 버그로인함
				// 3000원에 대한 인앱빌링(직원님 말에 의하면 3000원으로 최대 99 까지 채워질수있다고하니 스크립트로 
				// 체크해서 최대 99까지만 충전될수있도록한다)
				if(GP_Script.PlayerCanPlay_Current > 99 || GP_Script.PlayerCanPlay_Max > 99)
				{
				}else{
					GP_Script.InAppBillingCode = 9999;
					
					GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
				}
			}
		}
	}
}
