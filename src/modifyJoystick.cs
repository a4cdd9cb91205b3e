using UnityEngine;

/// <summary>
/// On-screen stick on "VirtualGamePad". position is -1..1 on each axis, from the centre of the
/// GUITexture to the first touch on it; zero when nothing touches it.
/// </summary>
public class modifyJoystick : MonoBehaviour {

	public Vector2 position;

	void Update(){
		position = Vector2.zero;

		foreach(Touch T in Input.touches){
			if(guiTexture.HitTest(T.position)){
				// The GUITexture position is a screen fraction, so it is scaled to pixels and
				// the inset centre is added.
				Rect inset = guiTexture.pixelInset;
				float centerX = (Screen.width * transform.localPosition.x) + inset.x + (inset.width * 0.5f);
				float centerY = (Screen.height * transform.localPosition.y) + inset.y + (inset.height * 0.5f);

				float x = (T.position.x - centerX) / (inset.width * 0.5f);
				float y = (T.position.y - centerY) / (inset.height * 0.5f);
				position = new Vector2(Mathf.Clamp(x, -1f, 1f), Mathf.Clamp(y, -1f, 1f));
				break;
			}
		}
	}
}
