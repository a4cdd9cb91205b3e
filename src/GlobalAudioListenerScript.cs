/*
 * Switches scene audio on or off by enabling or disabling this object's AudioListener and playing
 * or stopping its AudioSource. GlobalAudioSourceOff stops only the source.
 */
using UnityEngine;

public class GlobalAudioListenerScript : MonoBehaviour {
	
	private AudioListener AL;
	
	public AudioClip BGMSound;	
	
	// Use this for initialization
	void Start () {
		AL = gameObject.GetComponent<AudioListener> ();
	}
	
	public void GlobalAudioOn(){
		AL.enabled = true;		
		audio.Play();
	}
	
	public void GlobalAudioOff(){
		AL.enabled = false;		
		audio.Stop();
	}	
	
	public void GlobalAudioSourceOff(){		
		audio.Stop();
	}

}
