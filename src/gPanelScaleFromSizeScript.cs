/*
 * Scales the object evenly in x and y by the screen width divided by widthReferenceValue, so a
 * layout built for that width fits the current screen. When LimitedMaxScale is set, a width above
 * widthMaxValue is treated as widthMaxValue, which caps the scale. Start applies this once,
 * resizeScaling repeats it on demand, and DelayScalingMenu applies it after a short wait. The z
 * scale always stays 1.
 */
using UnityEngine;
using System.Collections;

public class gPanelScaleFromSizeScript : MonoBehaviour {

    public bool LimitedMaxScale = false;
	public float widthReferenceValue = 854.0f;
    public float widthMaxValue = 854.0f;

	// Use this for initialization
	void Start () {
		if(LimitedMaxScale){
           // Example: with reference and max both 854, a 1280-wide screen is capped at scale 1,
           // while a 640-wide screen gets 640/854, about 0.75. Without the limit, 1280 would give
           // about 1.5.
           if(Screen.width > widthMaxValue){
                base.gameObject.transform.localScale = new Vector3(widthMaxValue/widthReferenceValue,widthMaxValue/widthReferenceValue,1f);
            }else{
    			base.gameObject.transform.localScale = new Vector3(Screen.width/widthReferenceValue,Screen.width/widthReferenceValue,1f);
            }
        }else{
    			base.gameObject.transform.localScale = new Vector3(Screen.width/widthReferenceValue,Screen.width/widthReferenceValue,1f);
        }
    }

    /// <summary>
    /// Waits one frame, then 0.1 seconds, then another frame before applying the same scaling.
    /// </summary>
    IEnumerator DelayScalingMenu() {
        yield return null;
        yield return new WaitForSeconds(0.1f);
        yield return null;

        
        if(LimitedMaxScale){
            if(Screen.width > widthMaxValue){
                base.gameObject.transform.localScale = new Vector3(widthMaxValue/widthReferenceValue,widthMaxValue/widthReferenceValue,1f);
            }else{
    			base.gameObject.transform.localScale = new Vector3(Screen.width/widthReferenceValue,Screen.width/widthReferenceValue,1f);
            }
        }else{
    			base.gameObject.transform.localScale = new Vector3(Screen.width/widthReferenceValue,Screen.width/widthReferenceValue,1f);
        }
    }

    public void resizeScaling() {
        if(LimitedMaxScale){
            if(Screen.width > widthMaxValue){
                base.gameObject.transform.localScale = new Vector3(widthMaxValue/widthReferenceValue,widthMaxValue/widthReferenceValue,1f);
            }else{
    			base.gameObject.transform.localScale = new Vector3(Screen.width/widthReferenceValue,Screen.width/widthReferenceValue,1f);
            }
        }else{
    			base.gameObject.transform.localScale = new Vector3(Screen.width/widthReferenceValue,Screen.width/widthReferenceValue,1f);
        }
    }
}
