/*
 * Each frame, including in the editor, this sets the attached UIRoot to fixed-size scaling. It
 * chooses a manual height that keeps the manualWidth by manualHeight reference fitting the screen
 * width, and it opens the height limits. ratio gives screen height over the UIRoot's current
 * manual height, or 1 when there is no UIRoot.
 */
using UnityEngine;

/// <summary>
/// GUI を画面のアスペクト比に合わせる
/// </summary>
[ExecuteInEditMode]
public class UIRootScale : MonoBehaviour
{
    UIRoot uiRoot_;
    public int manualWidth = 1280;
    public int manualHeight = 720;

    public float ratio
    {
        get
        {
            if (!uiRoot_)
            {
                return 1.0f;
            }
            return (float)Screen.height / (float)uiRoot_.manualHeight;
        }
    }
    
    void Awake()
    {
        uiRoot_ = GetComponent<UIRoot>();
    }

    void Update()
    {
        if (!uiRoot_ || manualWidth <= 0 || manualHeight <= 0)
        {
            return;
        }

        int manualHeightTmp = manualHeight;
        // 現在のアスペクト比が基準のアスペクト比よりも大きい場合は、基準の高さを引き伸ばす。
        float aspectRatio = (float)(Screen.height * manualWidth) / (float)(Screen.width * manualHeight);
        if (aspectRatio > 1.0f)
        {
            manualHeightTmp = (int)(manualHeightTmp * aspectRatio);
        }
        
        // uiRootの引き伸ばし方の設定を変更する。
        if (uiRoot_.scalingStyle != UIRoot.Scaling.FixedSize)
        {
            uiRoot_.scalingStyle = UIRoot.Scaling.FixedSize;
        }
        // 制限を解除しているのに、manualHeightだけが小さくなってしまう場合があるようなので、毎回、manualHeightを更新する。
        if (uiRoot_.manualHeight != manualHeightTmp)
        {
            uiRoot_.manualHeight = manualHeightTmp;
        }
        // The limits are widened so that they do not clamp the manual height set above.
        if ( uiRoot_.minimumHeight > 1)
        {
            uiRoot_.minimumHeight = 1;
        }
        if ( uiRoot_.maximumHeight < System.Int32.MaxValue)
        {
            uiRoot_.maximumHeight = System.Int32.MaxValue;
        }
    }
}
