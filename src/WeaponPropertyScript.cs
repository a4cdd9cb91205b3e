/*
 * Holds a weapon's ammo, equip and muzzle settings and plays its firing effect through Muzzled.
 * Muzzled weapons cycle through their effect objects and sounds in turn.
 */
using UnityEngine;
using System.Collections;

public class WeaponPropertyScript : MonoBehaviour {
	public int remainBullet;
	public int maxBullet;
	public int slotBulletNumber;
	
	public bool isMuzzled;
	public bool isArrow;
	
    public Vector3 EquipPosition = Vector3.zero;
    public Vector3 EquipRotation = Vector3.zero;
    public Vector3 MuzzlePosition = Vector3.zero;
	
	public GameObject[] MuzzleEffectObjects;
	public AudioClip[] MuzzleEffectSounds;
	
	int AudioCount = 0;
	int countEffect;
	
	GamePreferenceScript GP_Script;
	
	// Use this for initialization
	void Start () {
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
	}
	
	/// <summary>
	/// Muzzled weapons get an effect and a sound; otherwise arrow weapons spawn the first effect
	/// object at the weapon and shoot it at the attack target.
	/// </summary>
	public void Muzzled()
	{
		if(isMuzzled)
		{
			StartCoroutine("MuzzleEffectEnumerator");
		}
		else
		{
			if(isArrow)
			{
				if(MuzzleEffectObjects.Length > 0)
				{
					GameObject arrow = Instantiate(MuzzleEffectObjects[0], transform.position, Quaternion.identity) as GameObject;
					arrow.GetComponent<ArrowControlScript>().ShotArrow(gameObject, GP_Script.PlayerAttackTarget);
				}
			}
		}
	}
	
	IEnumerator MuzzleEffectEnumerator()
	{
		if(MuzzleEffectObjects.Length > 0)
		{
			// Wrapping the index on each call cycles the effects: with 3 objects, calls use 0, 1,
			// 2, 0.
			if(countEffect >= MuzzleEffectObjects.Length) countEffect = 0;
			GameObject clone = Instantiate(MuzzleEffectObjects[countEffect], Vector3.zero, Quaternion.identity) as GameObject;
			// Parenting and then unparenting places the clone at MuzzlePosition in weapon space
			// but leaves it free in the world, so it doesn't follow the weapon.
			clone.transform.parent = transform;
			clone.transform.localPosition = MuzzlePosition;
			clone.transform.localRotation = Quaternion.identity;
			clone.transform.parent = null;
			countEffect++;
	
			// The clone lasts one frame before it is removed.
			yield return null;
			
			Destroy(clone);
		}
		
		if(MuzzleEffectSounds.Length > 0)
		{
			// Sounds wrap the same way as effects, one clip per call.
			if(AudioCount >= MuzzleEffectSounds.Length) AudioCount = 0;
			// Setting the clip and calling Play restarts this AudioSource, which cuts off any
			// earlier shot sound still playing.
			audio.clip = MuzzleEffectSounds[AudioCount];
			audio.Play();
			AudioCount ++;
		}
	}
}
