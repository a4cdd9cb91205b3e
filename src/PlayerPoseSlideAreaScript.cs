using UnityEngine;

/// <summary>
/// Vertical swipes that start on this GUITexture step poseIndex between 0 and 2.
/// </summary>
public class PlayerPoseSlideAreaScript : MonoBehaviour {
	public int poseIndex;
	
	private Vector2 MouseTouchPosition = Vector2.zero;
    bool isMousePressing = false;
	Touch tchObject;
	
	bool changePoseOK = false;
	
	// Use this for initialization
	void Start () {
		poseIndex = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only a touch that begins over the GUITexture is captured, along with its start position.
		if(Input.touchCount > 0 && !isMousePressing)
		{
			foreach(Touch tch in Input.touches)
			{	
				if(guiTexture.HitTest(tch.position))
				{
					isMousePressing = true;
					tchObject = tch;
					MouseTouchPosition = tchObject.position;
					break;
				}
			}
		}
		else if(isMousePressing && Input.touchCount > 0)
		{
			// Nothing changes while the captured finger stays on screen.
			if(isMatchTouchObject(tchObject))
			{
				return;
			}
			else
			{
				isMousePressing = false;
				
				// The lifted finger's last position gives the one step, kept within 0 to 2.
				if(MouseTouchPosition.y > tchObject.position.y)
				{
					poseIndex ++;
				}
				else
				{
					poseIndex --;
				}
				poseIndex = Mathf.Clamp(poseIndex, 0, 2);
			}
		}
		else if(isMousePressing)
		{
			isMousePressing = false;
			
			changePoseOK = true;
		}
		
		
		if(changePoseOK)
		{
			if(MouseTouchPosition.y > Input.mousePosition.y)
			{
				poseIndex ++;
			}
			else
			{
				poseIndex --;
			}
			
			// Keeps poseIndex within the three poses, 0 to 2.
			if(poseIndex < 0)
				poseIndex = 0;
			else if(poseIndex > 2)
				poseIndex = 2;
			
			changePoseOK = false;
		}
	}
	
	/// <summary>
	/// Matches by fingerId, since a Touch is a per-frame value copy; a match keeps this frame's copy
	/// in tchObject.
	/// </summary>
	bool isMatchTouchObject(Touch checkObject)
    {
        //Input.touchCount은 현재 입력 상태를 저장한다
        foreach (Touch tchCheck in Input.touches)
        {
            if (tchCheck.fingerId == checkObject.fingerId)
            {
                tchObject = tchCheck;
                return true;
            }
        }
		return false;
    }
}
