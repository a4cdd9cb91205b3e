/*
 * Plays one of three clips on this object's AudioSource through private methods, which Unity can
 * still reach by name, such as through SendMessage.
 */
using UnityEngine;

public class SoundEffectPlayScript : MonoBehaviour {
	
	public AudioClip SE_01;
	public AudioClip SE_02;
	public AudioClip SE_03;
	
	private void SoundEffect_01()
    {
        audio.PlayOneShot(SE_01);
    }
	
	private void SoundEffect_02()
    {
        audio.PlayOneShot(SE_02);
    }
	
	private void SoundEffect_03()
    {
        audio.PlayOneShot(SE_03);
    }
	
}
