/*
 * Each frame sets this light's color and the scene ambient light to the same grey. With
 * AmbientAnimation on, the grey pulses between black and 0.5; with it off, it stays fixed at 0.5.
 */
using UnityEngine;

public class LinkWithAmbient : MonoBehaviour {
	
	private float SinFloat;
    private Color LightColor = new Color (0.5f,0.5f,0.5f);
	
	public bool AmbientAnimation = true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	void Update(){
		if(AmbientAnimation)
		{
		  // Maps the sine's [-1,1] range to [0,0.5], with a period of about 25 seconds (2π/0.25).
		  SinFloat = Mathf.Sin(Time.fixedTime * 0.25f)*0.25f + 0.25f;
          LightColor = new Color(SinFloat,SinFloat,SinFloat);
                    
          light.color = LightColor;
          RenderSettings.ambientLight = LightColor;
		}else{
		LightColor = new Color(0.5f,0.5f,0.5f);
		
		light.color = LightColor;
		RenderSettings.ambientLight = LightColor;
		}
	}
}
