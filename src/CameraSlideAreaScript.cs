/*
 * Tracks whether a touch lies inside this object's GUITexture. The first touch to hit it sets
 * isMousePressing and tchObject. Later frames refresh tchObject from whichever touch now hits, and
 * drop the press when none hits or no touches remain. CameraControlScript compares touch x against
 * CenterPosition.
 */
using UnityEngine;

public class CameraSlideAreaScript : MonoBehaviour {

	public bool isMousePressing;
	public Touch tchObject;

	public Vector2 FirstTouchPos;
	public Vector2 CurrentTouchPos;





	public Vector2 CenterPosition = Vector2.zero;
	void Start () {
		// Computes the screen-pixel center from the normalized position times the screen size,
		// plus the inset origin, plus half the inset size. For example: 0.5 × 1280 - 100 + 200/2 =
		// 640.
		this.CenterPosition = new Vector2(
			(Screen.width * transform.localPosition.x) + 
			guiTexture.pixelInset.x +
			(guiTexture.pixelInset.width * 0.5f),
			(Screen.height * transform.localPosition.y) + 
			guiTexture.pixelInset.y +
			(guiTexture.pixelInset.height * 0.5f)
			);
	}

	private bool tchPress;
	void Update () {

		if ((Input.touchCount > 0) && (! isMousePressing))
		{
			foreach (Touch TouchRegistration in Input.touches)
			{
				if (this.guiTexture.HitTest(TouchRegistration.position))
				{
					isMousePressing = true;
					tchObject = TouchRegistration; 
					FirstTouchPos = this.tchObject.position;
					break;
				}
			}
		}
		else if (isMousePressing && Input.touchCount > 0)
		{
			tchPress = false;
			foreach (Touch TouchLocation in Input.touches)
			{
				if (this.guiTexture.HitTest(TouchLocation.position))
				{
					// Any touch inside the area counts here, not only the finger that began the
					// press.
					tchObject = TouchLocation;
					tchPress = true;
					break;
				}
			}
			isMousePressing = tchPress;
		}
		else
		{
			isMousePressing = false;
		}
	}



	private bool isMatchTouchObject(Touch checkObject)
	{
		foreach (Touch TouchRegistration in Input.touches)
		{
			if (TouchRegistration.fingerId == checkObject.fingerId)
			{
				return true;
			}
		}

		return false;
	}
}
