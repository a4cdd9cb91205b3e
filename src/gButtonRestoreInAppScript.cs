/*
 * Clicking this button runs an empty handler and changes no state.
 */
using UnityEngine;

public class gButtonRestoreInAppScript : MonoBehaviour
{
	void OnClick()
	{
	}
}
