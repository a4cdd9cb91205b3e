/*
 * Registers this object as HUDRoot in the shared GamePreferenceScript. It finds the virtual
 * gamepad, digital pad and compass objects by name and hides them all at start. Enable and Disable
 * then switch their GUI textures and the compass renderer together. Objects that were not found
 * are skipped through null checks.
 */
using UnityEngine;

public class HUDInitializeScript : MonoBehaviour {
	
	private GamePreferenceScript GP_Script;
	
	private GameObject GamePadObject,GamePadObject_D,CompassObject;	
	
	// Use this for initialization
	void Start () {
		GP_Script = GameObject.Find ("PlayerPreferenceObject").GetComponent<GamePreferenceScript> ();
		GP_Script.HUDRoot = gameObject;
		
		GamePadObject = GameObject.Find("VirtualGamePad");
		GamePadObject_D = GameObject.Find("VirtualDigitalPad");
		CompassObject = GameObject.Find("RootJoint");
		// The HUD starts hidden and only appears once Enable is called.
		Disable();
	}
	
	public void Enable(){
		if(GamePadObject != null)
		{
		  GamePadObject.guiTexture.enabled = true;
		}		
		
		if(GamePadObject_D != null)
		{
		  GamePadObject_D.guiTexture.enabled = true;
		}		
		
		if(CompassObject != null)
		{
		  CompassObject.renderer.enabled = true;
		}
		
	}
	
	public void Disable(){
		if(GamePadObject != null)
		{
		  GamePadObject.guiTexture.enabled = false;
		}		
		
		if(GamePadObject_D != null)
		{
		  GamePadObject_D.guiTexture.enabled = false;
		}		
		
		if(CompassObject != null)
		{
		  CompassObject.renderer.enabled = false;
		}
	}
}
