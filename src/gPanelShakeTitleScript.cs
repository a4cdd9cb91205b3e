/*
 * Jitters the object around its starting position each frame by a random offset from 0 to
 * ShakeRate in x and y. ShakeRate comes from the sum of a slow sine and a slow cosine, doubled and
 * capped at 2, so the shake grows and fades over time.
 */
using UnityEngine;

public class gPanelShakeTitleScript : MonoBehaviour {

    float Wave1;
    float Wave2;
    float ShakeRate;
    Vector3 pre ;

	// Use this for initialization
	void Start () {
        pre = transform.localPosition;
	}
	
	// Update is called once per frame

	void Update () {
        Wave1 = Mathf.Sin(Time.fixedTime * 0.8f);
        Wave2 = Mathf.Cos(Time.fixedTime * 0.5f);
        ShakeRate = Mathf.Abs(Wave1+Wave2) * 2.0f;
        if(ShakeRate > 2.0f){
            ShakeRate = 2.0f;
        }
        transform.localPosition = new Vector3(Random.Range (0,ShakeRate) + pre.x ,Random.Range (0,ShakeRate) + pre.y, pre.z);
	}
}
