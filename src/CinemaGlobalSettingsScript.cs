/*
 * Optionally sets the fog color, and the given camera's background to match, one frame after
 * Start.
 */
using UnityEngine;
using System.Collections;

public class CinemaGlobalSettingsScript : MonoBehaviour {

	public bool OverrideFogColor = false;
	public Color FogColor = new Color(0.576f, 0.576f, 0.576f, 1.0f);
	public GameObject CameraObject = null;

	void Start () {
		StartCoroutine("DelayLoad");
	}

	IEnumerator DelayLoad()
	{
		// The one-frame wait lets other objects' Start run first.
		yield return null;

		if (OverrideFogColor)
		{
			// 先に背景を白にしてからフォグを設定すると、フォグが効かない事があるので逆にした
			if (CameraObject != null)
			{
				CameraObject.camera.backgroundColor = FogColor;
			}

			// フォグを適用する
			RenderSettings.fogColor = FogColor;
		}
	}
}
