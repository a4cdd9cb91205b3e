using UnityEngine;

/// <summary>
/// Screen fader on the GUI camera. alpha 1 is black, 0 is clear: it goes black at once, so a
/// level loads unseen, and fades back to clear over FadeTime seconds.
/// </summary>
public class CameraFadeScript : MonoBehaviour {

	public float FadeTime = 0.5f;
	public float alpha = 0f;

	private float targetAlpha = 0f;

	public void fadeGoToBlack(){
		alpha = 1f;
		targetAlpha = 1f;
	}

	public void fadeGoToClear(){
		targetAlpha = 0f;
	}

	void Update(){
		alpha = Mathf.MoveTowards(alpha, targetAlpha, Time.deltaTime / FadeTime);
	}
}
