/*
 * Keeps this object's UILabel showing the player's level and experience, refreshed every 1.2
 * seconds by a coroutine that Start launches.
 */
using UnityEngine;
using System.Collections;

public class gButtonExpCountAndViewScript : MonoBehaviour
{
    private GamePreferenceScript GP_Script;
    private string showExpLine = string.Empty;

	// Use this for initialization
	void Start ()
    {
        GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
        StartCoroutine("DelayLoop");
	}
	
	/// <summary>
	/// Started by name, so StopCoroutine("DelayLoop") can end it. Otherwise it loops until the
	/// object is deactivated or destroyed.
	/// </summary>
	IEnumerator DelayLoop ()
    {
        while (true)
        {
            // Trace: level 7 with 340 exp shows "LV: 7   EXP: 340". Level 25 or above shows the
            // fixed cap text.
            if (GP_Script.Z_Level < 25)
            {
                showExpLine = "LV: " + GP_Script.Z_Level.ToString() + "   EXP: " + GP_Script.Z_Exp.ToString();
            }
            else
            {
                showExpLine = "LV: 25   EXP: ---";
            }

            this.gameObject.GetComponent<UILabel>().text = showExpLine;

            yield return new WaitForSeconds(1.2f);
        }

	}
}
