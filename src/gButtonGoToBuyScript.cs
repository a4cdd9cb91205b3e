using UnityEngine;

/// <summary>
/// Sends the player from an in-game prompt to a shop tab. It clears the root, menu and shop panels
/// first so that the panel opened by TargetButton is the only one left showing.
/// </summary>
public class gButtonGoToBuyScript : MonoBehaviour 
{

	public bool Money;
	public bool Life;
	public GameObject RootPanel = null;
	public GameObject MenuRootPanel = null;
	public GameObject ShopRootPanel = null;
	public GameObject TargetButton = null;

	private GamePreferenceScript GP_Script;

	void Start () 
	{
		GP_Script = 
			GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>() as GamePreferenceScript;
	}

	/// <summary>
	/// Life acts only when no plays remain, but Money acts on every click. With both set and no
	/// plays left, the whole sequence runs twice.
	/// </summary>
	void OnClick()
	{
		// 게임중 라이프(목숨)를 구입할 경우

		if(Life && GP_Script.PlayerCanPlay_Current < 1)
		{
			// 루트(MAIN) 패널 정리
			RootPanel.GetComponent<gRootGUIPanelScript>().HideAllPanel();
			
			// 메뉴 루트 패널 정리
			MenuRootPanel.transform.localPosition = Vector3.zero;
			MenuRootPanel.GetComponent<gPanelMenuRootScript>().HideBackAllChildrenPanel();

			// 구입 패널 정리
			ShopRootPanel.transform.localPosition = Vector3.zero;
			ShopRootPanel.GetComponent<gPanelShopRootScript>().HideAllPanel();

			// 목표로한 버튼
			TargetButton.GetComponent<gButtonSelectUpgradeTypeScript>().PressButton();
		}

		// 게임 화폐(코인)를 구입할 경우
		if(Money)
		{
			// 루트(MAIN) 패널 정리
			RootPanel.GetComponent<gRootGUIPanelScript>().HideAllPanel();
			
			// 메뉴 루트 패널 정리
			MenuRootPanel.transform.localPosition = Vector3.zero;
			MenuRootPanel.GetComponent<gPanelMenuRootScript>().HideBackAllChildrenPanel();

			// 구입 패널 정리
			ShopRootPanel.transform.localPosition = Vector3.zero;
			ShopRootPanel.GetComponent<gPanelShopRootScript>().HideAllPanel();

			// 목표로한 버튼
			TargetButton.GetComponent<gButtonSelectUpgradeTypeScript>().PressButton();
		}

	}
}
