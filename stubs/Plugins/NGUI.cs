// Stand-in for the NGUI 2.x widgets that the scripts use: each holds its value; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UIFilledSprite : UISprite
{
	public float fillAmount;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class UIImageButton : MonoBehaviour
{
	public string normalSprite;
	public string hoverSprite;
}

public class UICheckbox : MonoBehaviour
{
	public bool isChecked;

	// A click sends OnClick to every component of the object in order, so the box
	// flips before the game's own handler on the same object reads it.
	void OnClick()
	{
		isChecked = !isChecked;
	}
}

public class UIPanel : MonoBehaviour
{
	// Nothing is drawn, so there is nothing to redraw.
	public void Refresh()
	{
	}
}

public class UIRoot : MonoBehaviour
{
	public enum Scaling
	{
		PixelPerfect,
		FixedSize,
		FixedSizeOnMobiles,
	}

	public Scaling scalingStyle = Scaling.PixelPerfect;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;
}

public static class NGUITools
{
	// Both ends included.
	public static int RandomRange(int min, int max)
	{
		if (min == max) return min;
		return Random.Range(min, max + 1);
	}
}
