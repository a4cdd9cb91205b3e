/*
 * Turns a rotate button into a camera rotation request by writing a signed value into
 * CameraControlScript.rotatePressed: +100 for left, -100 otherwise.
 */
using UnityEngine;

public class gButtonCameraRotationScript : MonoBehaviour {

    public bool LeftRotation;

    private CameraControlScript C_Script;

	// Use this for initialization
	void Start () {
        C_Script = GameObject.Find("CameraRoot").GetComponent<CameraControlScript>();
	}

    /// <summary>
    /// OnPress writes the same value, so either event alone requests the rotation.
    /// </summary>
    void OnClick()
    {
        if (LeftRotation)
        {
            C_Script.rotatePressed = 100.0f;
        }
        else
        {
            C_Script.rotatePressed = -100.0f;
        }
    }

    void OnPress()
    {
        if (LeftRotation)
        {
            C_Script.rotatePressed = 100.0f;
        }
        else
        {
            C_Script.rotatePressed = -100.0f;
        }
    }
}
