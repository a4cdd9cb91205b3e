/*
 * Plays a clip on a target object once, when the object named by TriggerEnterObjectName enters
 * this trigger. It then removes the trigger and, if FinallyDestroyTargetObject is set, also
 * removes the target after the clip ends.
 */
using UnityEngine;
using System.Collections;

public class ChangeAnimationTriggerEnterScript : MonoBehaviour {
	public string TriggerEnterObjectName = "CameraRoot";
	
	public GameObject TargetObject;
	public AnimationClip PlayClip;
	public bool FinallyDestroyTargetObject = false;
	
	GameObject CameraRootObject;
	
	string AnimationStateNameString = "PlayClipFromTrigger";
	
	bool AntiDoubleEnter = true;
	
	// Use this for initialization
	void Start () {
		CameraRootObject = GameObject.Find(TriggerEnterObjectName);
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Destroy takes effect at the end of the frame, so this flag stops a second entry in that
		// frame from adding and playing the clip again.
		if(AntiDoubleEnter && CameraRootObject == other.gameObject)
		{
			AntiDoubleEnter = false;
			
			TargetObject.animation.AddClip(PlayClip, AnimationStateNameString);
			TargetObject.animation.Play(AnimationStateNameString);
			
			if(FinallyDestroyTargetObject)
			{
				// Destroying this object would stop its coroutines, so on this path it stays alive
				// until the clip's length has passed.
				StartCoroutine("DestroyTargetAfterAnimationEnd");
			}
			else
			{
				Destroy(gameObject);
			}
		}
	}
	
	IEnumerator DestroyTargetAfterAnimationEnd()
	{
		yield return new WaitForSeconds(PlayClip.length);
		
		Destroy(TargetObject);
		Destroy(gameObject);
	}
}
