/*
 * Turns a touch on this pad's GUI texture into an eight-way direction. Each axis becomes -1, 0 or
 * 1, depending on whether the touch lies past a 30-pixel dead zone around the screen point
 * (100,100). The result is normalized each frame into NormalizeDigitalPosition.
 */
using UnityEngine;

public class CustomVirtualDigitalPadScript : MonoBehaviour {
	
	/// <summary>
	/// (0,0) when no touch hits the pad, otherwise a unit vector, e.g. (0.707,0.707) for up-right.
	/// </summary>
	public Vector2 NormalizeDigitalPosition;
	
	private Vector2 PadAreaSize;
	private Vector2 CenterPosition;
	private Vector2 ZoneLine;
	
	private Vector2 unNormalize;
	
	
	// Use this for initialization
	void Start () {
		PadAreaSize = new Vector2(200,200);
		CenterPosition = new Vector2(100,100);
		// Dead-zone half-width: a touch at x=130 gives 0 on that axis, at x=131 gives 1.
		ZoneLine = new Vector2(30,30);
	}
	
	// Update is called once per frame
	void Update () {
		// Reset every frame so that lifting the finger returns the pad to neutral.
		unNormalize = Vector2.zero; 
		if( Input.touchCount > 0 )
		{
			foreach( Touch curTouch in Input.touches )
			{
				if(guiTexture.HitTest( curTouch.position ) )
				{
						if(curTouch.position.x > CenterPosition.x + ZoneLine.x)
						{
							unNormalize.x = 1;
						}else if(curTouch.position.x < CenterPosition.x - ZoneLine.x){
							unNormalize.x = -1;
						}
						
						if(curTouch.position.y > CenterPosition.y + ZoneLine.y)
						{
							unNormalize.y = 1;
						}else if(curTouch.position.y < CenterPosition.y - ZoneLine.y){
							unNormalize.y = -1;
						}
					Debug.Log(NormalizeDigitalPosition);
					// Only the first touch that hits the pad is used.
					break;
				}			
			}
		}
		// Unity normalizes a zero vector to zero, so neutral stays (0,0).
		NormalizeDigitalPosition = unNormalize.normalized;
	}
}
