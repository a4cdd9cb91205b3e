/*
 * When Active is set, each listed panel's gPanelStatusScript runs reloadActive; otherwise clicks
 * do nothing.
 */
using UnityEngine;

public class gButtonReloadWeaponListScript : MonoBehaviour
{
	public GameObject[] ReloadPanel;
	public bool Active = false;

	void OnClick()
	{
		if(Active)
		{
			for(int i = 0; i < ReloadPanel.Length; i++)
			{
				ReloadPanel[i].GetComponent<gPanelStatusScript>().reloadActive();
			}
		}
	}
}
