/*
 * Produces player gun shots, melee hits, footstep sounds and camera shake, reading and changing
 * the shared ammo and stamina state on GamePreferenceScript. GunShot spends a loaded round on the
 * attack target, starts a reload when no rounds are loaded, and marks ammo as empty.
 * BulletCount_CanFireNext is set again after the fire-rate delay, or at once when there is nothing
 * to fire.
 */
using UnityEngine;
using System.Collections;

public class PlayerEffectsScript : MonoBehaviour {
	private GamePreferenceScript GP_Script;
	private PlayerBaseScript PlayerScript;
	
	public AudioClip FootStepSE;
	
	// Use this for initialization
	void Start () {
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		PlayerScript = (PlayerBaseScript)gameObject.GetComponent(typeof(PlayerBaseScript));
	}
	
	void GunShot()
	{
		Debug.Log("SHOT");
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		
		// A loaded round fires only when there is a target; without one this branch does nothing
		// and CanFireNext is left unchanged.
		if(GP_Script.BulletCount_RemainNumber > 0)
		{
			if(GP_Script.PlayerAttackTarget != null)
			{
				ShakeCamera();
				PlayerScript.Weapon_R.GetComponent<WeaponPropertyScript>().Muzzled();
				
				GP_Script.BulletCount_RemainNumber--;
				
				GP_Script.PlayerAttackTarget.GetComponent<EnemyScript>().InjuredDamage(GP_Script.BulletCount_DamageValue, gameObject.name);
				
				GP_Script.BulletCount_PreFireTime = 0.0f;
				
				StartCoroutine("WaitUntilCanFire");
			}
		}
		else if(GP_Script.BulletCount_CurrentTotalNumber > 0)
		{
			//Wait reload
			PlayerScript.StartToReloadBullet();
		}
		else
		{
			GP_Script.BulletCount_CanFireNext = true;
		}
		
		// Empty is set when loaded plus reserve is zero or less, for example 0 loaded and 0 in
		// reserve after the last shot.
		if(GP_Script.BulletCount_CurrentTotalNumber + GP_Script.BulletCount_RemainNumber <= 0)
		{
			GP_Script.BulletCount_Empty = true;
		}

	}
	
	void MeleeAttack()
	{		
		// Melee adds MeleeDecreaseStaminaRate to the play timer and, using the bullet damage
		// value, hurts the target only within 5 units.
		GP_Script.PlayerPlayTimer += GP_Script.MeleeDecreaseStaminaRate;
		
		if(GP_Script.PlayerAttackTarget != null && Vector3.Distance(GP_Script.PlayerAttackTarget.transform.position, transform.position) < 5.0f)
		{
			GP_Script.PlayerAttackTarget.GetComponent<EnemyScript>().InjuredDamage(GP_Script.BulletCount_DamageValue, gameObject.name);
		}
	}
	
	IEnumerator WaitUntilCanFire()
	{
		yield return new WaitForSeconds(GP_Script.BulletCount_FireRateTime);
		GP_Script.BulletCount_CanFireNext = true;
	}
	
	void ShakeCamera()
	{
		GameObject.Find("CameraRoot").GetComponent<CameraControlScript>().ShakeFOV(1);
	}
	
	void AnimationEvent_FootSetpSound()
	{
		audio.PlayOneShot(FootStepSE);
	}
}
