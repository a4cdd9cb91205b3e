/*
 * Moves the parent panel out of view to y -2000 and centres the next panel, giving a one-way
 * switch from one screen to the next.
 */
using UnityEngine;

public class gButtonPlayScript : MonoBehaviour
{
	public GameObject MyParentPanel;
	public GameObject NextPanel;
	
	private GamePreferenceScript GP_Script;
	
	void Start()
	{
		GP_Script = 
			GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>() as GamePreferenceScript;
	}
	
	void OnClick()
	{
		MyParentPanel.transform.localPosition = new Vector3(0f, -2000f, 0f);
		NextPanel.transform.localPosition = Vector3.zero;
	}
}
