/*
 * Each frame, this component makes a player model follow a camera rig and picks the model's
 * animation from shared game state. It also handles fire timing, reloading, weapon swaps and
 * death. Start finds the GamePreferenceScript and calls EquipWeaponFunc, which instantiates two
 * weapons: one goes on the hand bone, the other on the hips. When LateUpdate sees a weapon-style
 * change, ChangeWeaponFunc swaps the two weapons' places. After each equip or swap, one of two
 * property loaders matches the hand weapon's clone name and copies its stats into GP_Script. Ammo
 * counts are saved and restored through PreBulletInMagazine and PreBulletCarry.
 * StartToReloadBullet starts a coroutine that plays an additive reload layer and then moves rounds
 * from reserve into the magazine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerBaseScript : MonoBehaviour {
	
	/// <summary>
	/// The WS_ values are the GP_Script.PlayerWeaponStyle values that LateUpdate's switch handles.
	/// Any style above 1 is clamped back to WS_GUN before the switch runs.
	/// </summary>
	private const int WS_GUN = 0;
	private const int WS_MELEE = 1;
	/// <summary>
	/// The AM_ values are the action_mode states tested in LateUpdate. AM_ATTACK is entered when
	/// the attack target comes within range, and AM_IDLE when the player moves or the target's
	/// health reaches zero.
	/// </summary>
	private const int AM_IDLE = 0;
	private const int AM_ATTACK = 2;

	/// <summary>
	/// This holds the last InGameSpeedRate seen. ChangeAllAnimationSpeed multiplies by it, so it
	/// must be updated before that call.
	/// </summary>
	private float preGameSpeed = 1.0f;
	private float prePlayerSpeedRate = 1.0f;
	/// <summary>
	/// This is the position at the end of the previous living frame with an unchanged weapon style.
	/// Travel of more than 0.01 units since then counts as moving.
	/// </summary>
	private Vector3 prePosition = new Vector3(0,0,0);
	/// <summary>
	/// The player copies this rig's position every frame. The rig's CameraControlScript also
	/// supplies poseState and receives gameCameraOn.
	/// </summary>
	public GameObject CameraRoot;
	private GamePreferenceScript GP_Script;
	/// <summary>
	/// Copied from the camera script every frame. The values 0, 1 and 2 select the Stand, Crouch
	/// and Lay clip variants. Any other value leaves currentAnimation as it was.
	/// </summary>
	public int poseState;
	public int weaponStyle;
	public int action_mode;
	/// <summary>
	/// This is the weapon parented to the hand bone. Its instance name decides which stats the
	/// property loaders copy into GP_Script.
	/// </summary>
	public GameObject Weapon_R;
	public GameObject Weapon_L;
	/// <summary>
	/// This is the other weapon, parented to the hips bone. initializeWeaponTransform places it
	/// using the offsets from its WeaponPropertyScript.
	/// </summary>
	public GameObject Bag;
	/// <summary>
	/// Refreshed from GP_Script.OneHandGun at the end of each property load. In gun style, true
	/// selects the B_ clips and false the A_ clips.
	/// </summary>
	public bool MainIsHandgun;
	/// <summary>
	/// The weapon style last applied. When GP_Script reports a different style, that frame swaps
	/// weapons and skips animation selection.
	/// </summary>
	private int preWeaponStyle;
	private bool goToActionState;
	/// <summary>
	/// Set by getWeaponTargetObject to the children named "RWeapon" (the hand weapon's parent) and
	/// "Hips" (the holstered weapon's parent).
	/// </summary>
	private GameObject WeaponGrapObject,WeaponSetObject;
	/// <summary>
	/// A look target placed at the player's own height, so LookAt turns the model only around the
	/// vertical axis.
	/// </summary>
	private Vector3 HorizontalVector = Vector3.zero;
	/// <summary>
	/// While a new clip is waiting, delayAnimationMoveStatePreTime counts down. It is reloaded from
	/// delayAnimationMoveStateTime on frames where the chosen clip matches the one playing.
	/// </summary>
	private float delayAnimationMoveStateTime = 0;
	private float delayAnimationMoveStatePreTime = 0;
	private bool Reloading=false;
	private bool ReloadFirstFrame=false;
	public	AudioClip FootStepSE;
	/// <summary>
	/// currentAnimation is the clip chosen this frame and preAnimation the last one started. A clip
	/// is only started when the two differ, so looping clips are not restarted every frame.
	/// </summary>
	private string currentAnimation = string.Empty;
	private string preAnimation = string.Empty;
	private float playerSpeedRate = 1.0f;
	/// <summary>
	/// Stays true until the first gun's stats load. That first gun gets a full magazine from its
	/// table, and later gun loads restore saved counts instead. Melee loads never clear the flag.
	/// </summary>
	private bool firstLoadFlag = true;
	
	/// <summary>
	/// GP_Script has to be found before EquipWeaponFunc, because the property loaders read and
	/// write it.
	/// </summary>
	void Start () {
		GP_Script = GameObject.Find ("PlayerPreferenceObject").GetComponent<GamePreferenceScript> ();
		firstLoadFlag = true;
		// Setting the style to 0 makes it match preWeaponStyle's default of 0, so the first
		// LateUpdate animates instead of swapping weapons.
		GP_Script.PlayerWeaponStyle = 0;
		transform.rotation = Quaternion.identity;

		EquipWeaponFunc ();
		// The reload clip runs on layer 10 in additive mode with weight 0. It stays enabled but
		// has no visible effect until RELOADBULLET raises its weight, and then it blends over
		// whatever base clip is playing.
		StandReloadA = animation ["A_Reload_Stand_copy"];
		StandReloadA.layer = 10;
		StandReloadA.blendMode = AnimationBlendMode.Additive;
		StandReloadA.enabled = true;
		StandReloadA.weight = 0;


	}
	
	/// <summary>
	/// Runs after all Update calls of the frame, so any movement the rig received in Update is
	/// already in place when copied.
	/// </summary>
	void LateUpdate () {
		// Reacts only when the game speed changes. If the previous speed was above 0.5, the game
		// camera is switched off; otherwise it is switched on. For example, going from 1.0 to 0.2
		// rescales every clip to 0.2 times playerSpeedRate and sets gameCameraOn to false. Going
		// back from 0.2 to 1.0 sets it to true.
		if(preGameSpeed != GP_Script.InGameSpeedRate){
			if(preGameSpeed > 0.5){
				preGameSpeed = GP_Script.InGameSpeedRate;
				ChangeAllAnimationSpeed();
				CameraRoot.GetComponent<CameraControlScript>().gameCameraOn = false;
				preGameSpeed = GP_Script.InGameSpeedRate;
			}else{
				preGameSpeed = GP_Script.InGameSpeedRate;
				ChangeAllAnimationSpeed();
				CameraRoot.GetComponent<CameraControlScript>().gameCameraOn = true;
			}
		}
		poseState = CameraRoot.GetComponent<CameraControlScript>().poseState;

		// The model turns only when the rig has moved horizontally. With equal x and z, the look
		// target would sit at the player's own position and give no direction, so the last heading
		// is kept. Because the model turns before the position is copied below, it faces the
		// direction of travel.
		if (CameraRoot.transform.position.x == transform.position.x && CameraRoot.transform.position.z == transform.position.z ){
		}else{
			HorizontalVector = new Vector3(CameraRoot.transform.position.x,transform.position.y,CameraRoot.transform.position.z);
			transform.LookAt (HorizontalVector);
		}
		transform.position = CameraRoot.transform.position;

		// A pending attack request becomes AM_ATTACK once the target is closer than
		// PlayerAttackRangeMax. Clearing PlayerAttackOn makes each request take effect only once.
		if(GP_Script.PlayerAttackOn && GP_Script.PlayerAttackTarget != null){
			float dis = Vector3.Distance(transform.position,GP_Script.PlayerAttackTarget.transform.position);
			if(dis < GP_Script.PlayerAttackRangeMax){
				GP_Script.PlayerAttackOn = false;
				action_mode = AM_ATTACK;
			}
		}

		// This runs after the range check, so a dead target forces idle even in the same frame the
		// attack began.
		if (GP_Script.TargetEnemyHealth <= 0){
			action_mode = AM_IDLE;
		}

		if(GP_Script.PlayerWeaponStyle > 1){//restrict for only 2 state
			GP_Script.PlayerWeaponStyle = 0;
		}

		// While BulletCount_PreFireTime is at or below BulletCount_FireRateTime, it grows by the
		// frame time and firing stays blocked. Once it passes, CanFireNext is set. For example, a
		// stored rate of 500 ms becomes 0.5 s, so a timer starting at 0 needs about 0.5 s of
		// frames.
		if(GP_Script.BulletCount_FireRateTime < GP_Script.BulletCount_PreFireTime){
			GP_Script.BulletCount_CanFireNext = true;
		}else{
			GP_Script.BulletCount_CanFireNext = false;
			GP_Script.BulletCount_PreFireTime += Time.deltaTime ;
		}
		
		// This is the default cross-fade. Moving uses 0.4, gun shots use 0 for a hard restart, and
		// melee attacks use 0.1.
		float crossFadeDurationTime = 0.2f;
		// When PlayerPlayTimer runs out, every clip slows to 0.6 of the game speed. For example,
		// 1.0 times 0.6 gives 0.6. Speed returns to 1.0 while the timer is positive. Each branch
		// acts only on a change, so the speeds are not rewritten every frame.
		if(GP_Script.PlayerPlayTimer > 0){
			if(GP_Script.playerSpeedRate != 1.0f){
				GP_Script.playerSpeedRate = 1.0f;
				prePlayerSpeedRate = GP_Script.playerSpeedRate;
				ChangeAllAnimationSpeed();
			}
		}else{
			if(GP_Script.playerSpeedRate == 1.0f){
				GP_Script.playerSpeedRate = 0.6f;
				prePlayerSpeedRate = GP_Script.playerSpeedRate;
				ChangeAllAnimationSpeed();
			}
		}

		// The death clip starts once, because the preAnimation check then blocks it. deadAnimation
		// also sets the death flags in GP_Script.
		if(GP_Script.PlayerHealth <= 0){ // dead state!!!
			currentAnimation = "GameOver_StandCrouch_copy";
			if (currentAnimation != preAnimation ){
				deadAnimation();
				preAnimation = currentAnimation;
			}
		}else if(GP_Script.PlayerHealth > 0 && preWeaponStyle == GP_Script.PlayerWeaponStyle){
			switch(GP_Script.PlayerWeaponStyle){
			case WS_GUN:
				// Moving overrides any attack: action_mode drops to idle and a move clip is chosen
				// with a slower 0.4 s cross-fade.
				if(Vector3.Distance(transform.position,prePosition)>0.01f){
					crossFadeDurationTime = 0.4f;
					action_mode = AM_IDLE;
					if (poseState == 0){
						if(MainIsHandgun){
							currentAnimation = "B_Move_Stand_copy";
						}else{
							currentAnimation = "A_Move_Stand_copy";
						}
					}else if (poseState == 1){
						if(MainIsHandgun){
							currentAnimation = "B_Move_Crouch_copy";
						}else{
							currentAnimation = "A_Move_Crouch_copy";
						}
					}else if (poseState == 2){
						if(MainIsHandgun){
							currentAnimation = "B_Move_Lay_copy";
						}else{
							currentAnimation = "A_Move_Lay_copy";
						}
					}
				}else if(action_mode == AM_ATTACK && !GP_Script.BulletCount_Reloading && GP_Script.BulletCount_CanFireNext && !GP_Script.BulletCount_Empty){
					HorizontalVector = new Vector3(GP_Script.PlayerAttackTarget.transform.position.x,transform.position.y,GP_Script.PlayerAttackTarget.transform.position.z);
					transform.LookAt (HorizontalVector);
					crossFadeDurationTime = 0;
					GP_Script.BulletCount_CanFireNext = false;
					// Records when the shot happened, so the idle branch below keeps the aiming
					// pose for one second afterwards.
					AfterFirePose = true;
					PlayAfterFirePoseTime = Time.fixedTime;
					if (poseState == 0){
						if(MainIsHandgun){
							currentAnimation = "B_Shot_Stand_copy";
						}else{
							currentAnimation = "A_Shot_Stand_copy";
						}
					}else if (poseState == 1){
						if(MainIsHandgun){
							currentAnimation = "B_Shot_Crouch_copy";
						}else{
							currentAnimation = "A_Shot_Crouch_copy";
						}
					}else if (poseState == 2){
						if(MainIsHandgun){
							currentAnimation = "B_Shot_Lay_copy";
						}else{
							currentAnimation = "A_Shot_Lay_copy";
						}
					}
				}else if(action_mode == AM_ATTACK && GP_Script.BulletCount_Empty){
					if (poseState == 0){
						if(MainIsHandgun){
							currentAnimation = "B_ShotPose_Stand_copy";
						}else{
							currentAnimation = "A_ShotPose_Stand_copy";
						}
					}else if (poseState == 1){
						if(MainIsHandgun){
							currentAnimation = "B_ShotPose_Crouch_copy";
						}else{
							currentAnimation = "A_ShotPose_Crouch_copy";
						}
					}else if (poseState == 2){
						if(MainIsHandgun){
							currentAnimation = "B_ShotPose_Lay_copy";
						}else{
							currentAnimation = "A_ShotPose_Lay_copy";
						}
					}
				}else{
					// The aiming pose is cleared once more than one second of fixedTime has passed
					// since the last shot. For example, a shot at 10.0 keeps the pose until about
					// 11.0, and a frame at 11.2 returns to idle.
					if(PlayAfterFirePoseTime + 1 < Time.fixedTime){
						AfterFirePose = false;
					}
					if (poseState == 0){
						if(MainIsHandgun){
							if(AfterFirePose){
								currentAnimation = "B_ShotPose_Stand_copy";
							}else{
								currentAnimation = "B_Idle_Stand_copy";
							}
						}else{
							if(AfterFirePose){
								currentAnimation = "A_ShotPose_Stand_copy";
							}else{
								currentAnimation = "A_Idle_Stand_copy";
							}
						}
					}else if (poseState == 1){
						if(MainIsHandgun){
							if(AfterFirePose){
								currentAnimation = "B_ShotPose_Crouch_copy";
							}else{
								currentAnimation = "B_Idle_Crouch_copy";
							}
						}else{
							if(AfterFirePose){
								currentAnimation = "A_ShotPose_Crouch_copy";
							}else{
								currentAnimation = "A_Idle_Crouch_copy";
							}
						}
					}else if (poseState == 2){
						if(MainIsHandgun){
							if(AfterFirePose){
								currentAnimation = "B_ShotPose_Lay_copy";
							}else{
								currentAnimation = "B_Idle_Lay_copy";
							}
						}else{
							if(AfterFirePose){
								currentAnimation = "A_ShotPose_Lay_copy";
							}else{
								currentAnimation = "A_Idle_Lay_copy";
							}
						}
					}
				}
				break;
			
			case WS_MELEE:
				// Melee style uses the B_ clips in every pose, whatever MainIsHandgun says.
				if(Vector3.Distance(transform.position,prePosition)>0.01f){
					crossFadeDurationTime = 0.4f;
					action_mode = AM_IDLE;
					if (poseState == 0){
						currentAnimation = "B_Move_Stand_copy";
					}else if (poseState == 1){
						currentAnimation = "B_Move_Crouch_copy";
					}else if (poseState == 2){
						currentAnimation = "B_Move_Lay_copy";
					}
				}else if(action_mode == AM_IDLE){
					if (poseState == 0){
						currentAnimation = "B_Idle_Stand_copy";
					}else if (poseState == 1){
						currentAnimation = "B_Idle_Crouch_copy";
					}else if (poseState == 2){
						currentAnimation = "B_Idle_Lay_copy";
					}
				}else if(action_mode == AM_ATTACK){
					HorizontalVector = new Vector3(GP_Script.PlayerAttackTarget.transform.position.x,transform.position.y,GP_Script.PlayerAttackTarget.transform.position.z);
					transform.LookAt (HorizontalVector);
					crossFadeDurationTime = 0.1f;
					// Beyond 2 units, the player faces the target but plays the idle clip. Within
					// 2 units, it plays the single melee clip in every pose.
					if(Vector3.Distance(GP_Script.PlayerAttackTarget.transform.position,transform.position)>2){
						if (poseState == 0){
							currentAnimation = "B_Idle_Stand_copy";
						}else if (poseState == 1){
							currentAnimation = "B_Idle_Crouch_copy";
						}else if (poseState == 2){
							currentAnimation = "B_Idle_Lay_copy";
						}
					}else{
						if (poseState == 0){
							currentAnimation = "B_Melee_01_copy";
						}else if (poseState == 1){
							currentAnimation = "B_Melee_01_copy";
						}else if (poseState == 2){
							currentAnimation = "B_Melee_01_copy";
						}
					}				
				}else{
				}
				break;
			}
			// A changed clip starts only after any pending delay runs down. Until then, the old
			// clip keeps playing and the comparison repeats each frame.
			if (preAnimation != currentAnimation ){
				if(delayAnimationMoveStatePreTime > 0){
					delayAnimationMoveStatePreTime -= Time.deltaTime;
				}else{
					playAnimation(currentAnimation, crossFadeDurationTime);
					preAnimation = currentAnimation;
				}
			}else{
				// When the clip is unchanged, the pending delay is loaded and
				// delayAnimationMoveStateTime is reset to zero.
				delayAnimationMoveStatePreTime = delayAnimationMoveStateTime;
				delayAnimationMoveStateTime = 0;
			}
			
			// prePosition updates only in this branch. After a swap frame or during death, the
			// next movement test measures from the last living frame with an unchanged style.
			prePosition = transform.position;
		}else if(GP_Script.PlayerHealth > 0 && preWeaponStyle != GP_Script.PlayerWeaponStyle){
			preWeaponStyle = GP_Script.PlayerWeaponStyle;
			ChangeWeaponFunc();
		}else{
			currentAnimation = "GameOver_StandCrouch_copy";
			if (currentAnimation != preAnimation ){
				deadAnimation();
				preAnimation = currentAnimation;
			}
		}
	}
	
	/// <summary>
	/// With a positive duration, the clip blends in over that time. With zero or less, all clips
	/// stop and the named one plays at once.
	/// </summary>
	private void playAnimation(string animationName, float CrossFadeDuration){
		if(CrossFadeDuration > 0){
			animation.CrossFade(animationName,CrossFadeDuration);
		}else{
			animation.Stop();
			animation.Play(animationName);
		}

	}

	/// <summary>
	/// Besides blending into the death clip, this sets PlayerDyNow and stops the timer from
	/// decreasing in GP_Script.
	/// </summary>
	private void deadAnimation(){
		animation.CrossFade("GameOver_StandCrouch_copy",0.3f);
		GP_Script.PlayerDyNow = true;
		GP_Script.canDecreaseTimer = false;
	}

	/// <summary>
	/// Every clip on the Animation component, the reload layer included, gets speed = game speed ×
	/// player rate. For example, 0.5 × 0.6 gives 0.3.
	/// </summary>
	private void ChangeAllAnimationSpeed(){
		foreach (AnimationState state in animation) {
			state.speed = preGameSpeed * GP_Script.playerSpeedRate;
		}
	}
	
	/// <summary>
	/// Plays the footstep clip once on this object's AudioSource without stopping other sounds.
	/// </summary>
	private void AnimationEventTestFunc(){
		audio.PlayOneShot(FootStepSE);
		
	}

	/// <summary>
	/// Scans this object and all its descendants. If several share a target name, the last one
	/// visited wins. A missing name leaves the field unset, and the parenting in EquipWeaponFunc
	/// then depends on it.
	/// </summary>
	private void getWeaponTargetObject(){
		Transform[] t = GetComponentsInChildren<Transform>();
		foreach (Transform child_t in t){
			if (child_t.name == "RWeapon")
			{
				WeaponGrapObject = child_t.gameObject;
			}
			else if (child_t.name == "Hips")
			{
				WeaponSetObject = child_t.gameObject;
			}
		}
	}
	
	/// <summary>
	/// The bones must be found before the weapons are parented. The new instances start at the
	/// world origin and are then moved under their bones, where initializeWeaponTransform sets
	/// their local offsets. Survival mode picks the SV stat tables.
	/// </summary>
	private void EquipWeaponFunc(){
		getWeaponTargetObject(); // this method declare WeaponGrapObject, WeaponSetObject
		WeaponManager WM = GameObject.Find ("WeaponObjectsManager").GetComponent<WeaponManager> ();
		GameObject WInstance_R = (GameObject)Instantiate(WM.MainWeapon , new Vector3(0,0,0) , Quaternion.identity);
		Weapon_R = WInstance_R;
		GameObject WInstance_L = (GameObject)Instantiate(WM.SecondWeapon , new Vector3(0,0,0) , Quaternion.identity);
		Bag = WInstance_L;
		WInstance_R.transform.parent = WeaponGrapObject.transform;
		Bag.transform.parent = WeaponSetObject.transform;
		initializeWeaponTransform ();
		if(GP_Script.nowSurvivalMode){
			SetChangeWeaponPropertiesFuncSV ();
		}else{
			SetChangeWeaponPropertiesFunc ();
		}

	}
	
	/// <summary>
	/// Copies the live reserve and magazine counts into the saved slots. A later gun load with
	/// firstLoadFlag false restores exactly these values.
	/// </summary>
	public void SetBulletCount(){
		PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
		PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;

	}

	/// <summary>
	/// Swaps the two weapons' parents and the Weapon_R and Bag references. The old holstered weapon
	/// goes into the hand, and its stats are then loaded.
	/// </summary>
	void ChangeWeaponFunc(){
		GameObject Weapon_R_pref = Weapon_R;
		GameObject Bag_pref = Bag;
		Weapon_R_pref.transform.parent = WeaponSetObject.transform;
		Bag_pref.transform.parent = WeaponGrapObject.transform;
		Weapon_R = Bag_pref;
		Bag = Weapon_R_pref;
		initializeWeaponTransform ();
		if(GP_Script.nowSurvivalMode){
			SetChangeWeaponPropertiesFuncSV ();
		}else{
			SetChangeWeaponPropertiesFunc ();
		}
	}
	
	/// <summary>
	/// The values in GP_Script just before the load are snapshotted, and CanFireNext is set so the
	/// new weapon can fire at once. Then the hand weapon's exact instance name, including the
	/// "(Clone)" suffix that Instantiate adds, selects a stat table. A name that matches no case
	/// leaves all stats as they were.
	/// </summary>
	public void SetChangeWeaponPropertiesFunc(){
		preData_MaxNumber = GP_Script.BulletCount_MaxNumber;
		preData_MaxSlotNumber = GP_Script.BulletCount_SlotNumber;
		preData_RemainNumber = GP_Script.BulletCount_RemainNumber;
		Debug.Log(Weapon_R.name);
		GP_Script.BulletCount_CanFireNext = true;
		// Gun tables use index 0 for damage, 1 for maximum ammo, 2 for magazine size and 4 for
		// fire interval in milliseconds (times 0.001 gives seconds). For example, with [1]=60 and
		// [2]=10 on the first load, the magazine gets 10 and the reserve 60 − 10 = 50.
		switch(Weapon_R.name){
			case "Shotgun_M870(Clone)":
				GP_Script.BulletCount_DamageValue = GP_Script.ShotgunProperties[0];
				GP_Script.BulletCount_MaxNumber = GP_Script.ShotgunProperties[1];
				GP_Script.BulletCount_SlotNumber = GP_Script.ShotgunProperties[2];
				GP_Script.BulletCount_FireRateTime = (float)GP_Script.ShotgunProperties[4] * 0.001f;
				// On the first gun load the magazine is filled from the table. After that, the
				// counts saved by the last melee load or SetBulletCount are restored, so a gun
				// keeps its ammo across a swap to melee and back.
				if(firstLoadFlag){
					GP_Script.BulletCount_RemainNumber = GP_Script.ShotgunProperties[2];
					GP_Script.BulletCount_CurrentTotalNumber = GP_Script.ShotgunProperties[1] - GP_Script.BulletCount_RemainNumber;
					PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
					PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
					firstLoadFlag = false;
				}else{
					GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
					GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
				}
				break;
			case "Handgun_P226(Clone)":
				GP_Script.BulletCount_DamageValue = GP_Script.HandgunProperties[0];
				GP_Script.BulletCount_MaxNumber = GP_Script.HandgunProperties[1];
				GP_Script.BulletCount_SlotNumber = GP_Script.HandgunProperties[2];
				GP_Script.BulletCount_FireRateTime = (float)GP_Script.HandgunProperties[4] * 0.001f;
				if(firstLoadFlag){
					GP_Script.BulletCount_RemainNumber = GP_Script.HandgunProperties[2];
					GP_Script.BulletCount_CurrentTotalNumber = GP_Script.HandgunProperties[1] - GP_Script.BulletCount_RemainNumber;
					PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
					PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
					firstLoadFlag = false;
				}else{
					GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
					GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
				}
				break;
			case "Crossbow(Clone)":
				GP_Script.BulletCount_DamageValue = GP_Script.CrossBowProperties[0];
				GP_Script.BulletCount_MaxNumber = GP_Script.CrossBowProperties[1];
				GP_Script.BulletCount_SlotNumber = GP_Script.CrossBowProperties[2];
				GP_Script.BulletCount_FireRateTime = (float)GP_Script.CrossBowProperties[4] * 0.001f;
				if(firstLoadFlag){
					GP_Script.BulletCount_RemainNumber = GP_Script.CrossBowProperties[2];
					GP_Script.BulletCount_CurrentTotalNumber = GP_Script.CrossBowProperties[1] - GP_Script.BulletCount_RemainNumber;
					PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
					PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
					firstLoadFlag = false;
				}else{
					GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
					GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
				}
				break;
			case "M16(Clone)":
				GP_Script.BulletCount_DamageValue = GP_Script.AssaultProperties[0];
				GP_Script.BulletCount_MaxNumber = GP_Script.AssaultProperties[1];
				GP_Script.BulletCount_SlotNumber = GP_Script.AssaultProperties[2];
				GP_Script.BulletCount_FireRateTime = (float)GP_Script.AssaultProperties[4] * 0.001f;
				if(firstLoadFlag){
					GP_Script.BulletCount_RemainNumber = GP_Script.AssaultProperties[2];
					GP_Script.BulletCount_CurrentTotalNumber = GP_Script.AssaultProperties[1] - GP_Script.BulletCount_RemainNumber;
					PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
					PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
					firstLoadFlag = false;
				}else{
					GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
					GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
				}
				break;
			case "Revolver(Clone)":
				GP_Script.BulletCount_DamageValue = GP_Script.RevolverProperties[0];
				GP_Script.BulletCount_MaxNumber = GP_Script.RevolverProperties[1];
				GP_Script.BulletCount_SlotNumber = GP_Script.RevolverProperties[2];
				GP_Script.BulletCount_FireRateTime = (float)GP_Script.RevolverProperties[4] * 0.001f;
				if(firstLoadFlag){
					GP_Script.BulletCount_RemainNumber = GP_Script.RevolverProperties[2];
					GP_Script.BulletCount_CurrentTotalNumber = GP_Script.RevolverProperties[1] - GP_Script.BulletCount_RemainNumber;
					PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
					PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
					firstLoadFlag = false;
				}else{
					GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
					GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
				}
				break;
			case "sniper(Clone)":
				GP_Script.BulletCount_DamageValue = GP_Script.SniperProperties[0];
				GP_Script.BulletCount_MaxNumber = GP_Script.SniperProperties[1];
				GP_Script.BulletCount_SlotNumber = GP_Script.SniperProperties[2];
				GP_Script.BulletCount_FireRateTime = (float)GP_Script.SniperProperties[4] * 0.001f;
				if(firstLoadFlag){
					GP_Script.BulletCount_RemainNumber = GP_Script.SniperProperties[2];
					GP_Script.BulletCount_CurrentTotalNumber = GP_Script.SniperProperties[1] - GP_Script.BulletCount_RemainNumber;
					PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
					PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
					firstLoadFlag = false;
				}else{
					GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
					GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
				}
				break;
			// Melee cases save the live gun counts first and leave them in GP_Script untouched.
			// Max and magazine size become 0, and index 1 of the table, cast to int, becomes the
			// stamina cost.
			case "Bat(Clone)":
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_DamageValue = GP_Script.BatProperties[0];
				GP_Script.BulletCount_MaxNumber = 0;
				GP_Script.BulletCount_SlotNumber = 0;
				GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.BatProperties[1];
				break;
			case "FiremansAxe(Clone)":
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_DamageValue = GP_Script.AxeProperties[0];
				GP_Script.BulletCount_MaxNumber = 0;
				GP_Script.BulletCount_SlotNumber = 0;
				GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.AxeProperties[1];
				break;
			case "Katana(Clone)":
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_DamageValue = GP_Script.KatanaProperties[0];
				GP_Script.BulletCount_MaxNumber = 0;
				GP_Script.BulletCount_SlotNumber = 0;
				GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.KatanaProperties[1];
				break;
			case "chainsaw(Clone)":
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_DamageValue = GP_Script.ChainSawProperties[0];
				GP_Script.BulletCount_MaxNumber = 0;
				GP_Script.BulletCount_SlotNumber = 0;
				GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.ChainSawProperties[1];
				break;
			case "Shovel(Clone)":
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_DamageValue = GP_Script.ShovelProperties[0];
				GP_Script.BulletCount_MaxNumber = 0;
				GP_Script.BulletCount_SlotNumber = 0;
				GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.ShovelProperties[1];
				break;
		}
		// MainIsHandgun is read from GP_Script after the switch, so it follows whatever OneHandGun
		// holds at the end of the load.
		MainIsHandgun = GP_Script.OneHandGun;
	}
	
	/// <summary>
	/// This is the survival-mode loader. It uses the SV tables, which cover more weapon names, and
	/// does not snapshot preData_MaxNumber up front.
	/// </summary>
	public void SetChangeWeaponPropertiesFuncSV(){
		preData_MaxSlotNumber = GP_Script.BulletCount_SlotNumber;
		preData_RemainNumber = GP_Script.BulletCount_RemainNumber;
		Debug.Log(Weapon_R.name);
		GP_Script.BulletCount_CanFireNext = true;
		switch(Weapon_R.name){
		case "Shotgun_M870(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.ShotgunPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.ShotgunPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.ShotgunPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.ShotgunPropertiesSV[4] * 0.001f;
			// As in the other loader, except that on the first load preData_MaxNumber receives the
			// new magazine count. For example, a magazine of 8 sets both BulletCount_RemainNumber
			// and preData_MaxNumber to 8.
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.ShotgunPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.ShotgunPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "Handgun_P226(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.HandgunPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.HandgunPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.HandgunPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.HandgunPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.HandgunPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.HandgunPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "Crossbow(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.CrossBowPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.CrossBowPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.CrossBowPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.CrossBowPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.CrossBowPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.CrossBowPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "M16(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.AssaultPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.AssaultPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.AssaultPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.AssaultPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.AssaultPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.AssaultPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "Revolver(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.RevolverPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.RevolverPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.RevolverPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.RevolverPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.RevolverPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.RevolverPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "sniper(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.SniperPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.SniperPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.SniperPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.SniperPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.SniperPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.SniperPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "Famas(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.FamasPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.FamasPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.FamasPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.FamasPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.FamasPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.FamasPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "Handgun_P22(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.HandgunP22PropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.HandgunP22PropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.HandgunP22PropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.HandgunP22PropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.HandgunP22PropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.HandgunP22PropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "M249(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.M249PropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.M249PropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.M249PropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.M249PropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.M249PropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.M249PropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "musketoon_long(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.MusketoonLPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.MusketoonLPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.MusketoonLPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.MusketoonLPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.MusketoonLPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.MusketoonLPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "musketoon_short(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.MusketoonSPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.MusketoonSPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.MusketoonSPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.MusketoonSPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.MusketoonSPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.MusketoonSPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "Shotgun_M4(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.ShotgunM4PropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.ShotgunM4PropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.ShotgunM4PropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.ShotgunM4PropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.ShotgunM4PropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.ShotgunM4PropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "uzi(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.UziPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.UziPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.UziPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.UziPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.UziPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.UziPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "AK74(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.AK74PropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.AK74PropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.AK74PropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.AK74PropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.AK74PropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.AK74PropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "Shotgun_M4G(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.ShotgunGPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.ShotgunGPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.ShotgunGPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.ShotgunGPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.ShotgunGPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.ShotgunGPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "Handgun_P226G(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.HandgunGPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.HandgunGPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.HandgunGPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.HandgunGPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.HandgunGPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.HandgunGPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "AK74G(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.AssaultGPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.AssaultGPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.AssaultGPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.AssaultGPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.AssaultGPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.AssaultGPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "uziG(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.SubMachinegunGPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.SubMachinegunGPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.SubMachinegunGPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.SubMachinegunGPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.SubMachinegunGPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.SubMachinegunGPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		case "sniperG(Clone)":
			GP_Script.BulletCount_DamageValue = GP_Script.SniperGPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = GP_Script.SniperGPropertiesSV[1];
			GP_Script.BulletCount_SlotNumber = GP_Script.SniperGPropertiesSV[2];
			GP_Script.BulletCount_FireRateTime = (float)GP_Script.SniperGPropertiesSV[4] * 0.001f;
			if(firstLoadFlag){
				GP_Script.BulletCount_RemainNumber = GP_Script.SniperGPropertiesSV[2];
				preData_MaxNumber = GP_Script.BulletCount_RemainNumber;
				GP_Script.BulletCount_CurrentTotalNumber = GP_Script.SniperGPropertiesSV[1] - GP_Script.BulletCount_RemainNumber;
				PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
				PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
				firstLoadFlag = false;
			}else{
				GP_Script.BulletCount_RemainNumber = PreBulletInMagazine;
				GP_Script.BulletCount_CurrentTotalNumber = PreBulletCarry;
			}
			break;
		// Melee cases behave as in the other loader. The gun counts are saved before max and
		// magazine size are zeroed, so the next gun load restores them.
		case "Bat(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.BatPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.BatPropertiesSV[1];
			break;
		case "FiremansAxe(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.AxePropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.AxePropertiesSV[1];
			break;
		case "Katana(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.KatanaPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.KatanaPropertiesSV[1];
			break;
		case "chainsaw(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.ChainSawPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.ChainSawPropertiesSV[1];
			break;
		case "Shovel(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.ShovelPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.ShovelPropertiesSV[1];
			break;
		case "Broadsword(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.BroadSwordPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.BroadSwordPropertiesSV[1];
			break;
		case "butcher's_knife(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.ButchersPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.ButchersPropertiesSV[1];
			break;
		case "Crowbar(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.CrowBarPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.CrowBarPropertiesSV[1];
			break;
		case "golfclub(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.GolfClubPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.GolfClubPropertiesSV[1];
			break;
		case "M9Knife(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.M9KnifePropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.M9KnifePropertiesSV[1];
			break;
		case "Machete(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.MachetePropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.MachetePropertiesSV[1];
			break;
		case "Nail_bat(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.NailBatPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.NailBatPropertiesSV[1];
			break;
		case "Paring_knife(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.ParingKnifePropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.ParingKnifePropertiesSV[1];
			break;
		case "Pickaxe(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.PickAxePropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.PickAxePropertiesSV[1];
			break;
		case "Pipe(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.PipePropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.PipePropertiesSV[1];
			break;
		case "sledge_hammer(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.SledgeHammerPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.SledgeHammerPropertiesSV[1];
			break;
		case "Wood_hammer(Clone)":
			PreBulletCarry = GP_Script.BulletCount_CurrentTotalNumber;
			PreBulletInMagazine = GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_DamageValue = GP_Script.WoodHammerPropertiesSV[0];
			GP_Script.BulletCount_MaxNumber = 0;
			GP_Script.BulletCount_SlotNumber = 0;
			GP_Script.MeleeDecreaseStaminaRate = (int) GP_Script.WoodHammerPropertiesSV[1];
			break;
		}
		MainIsHandgun = GP_Script.OneHandGun;
	}
	
	/// <summary>
	/// The hand weapon sits exactly at the hand bone's origin with no extra rotation. The holstered
	/// weapon takes its offset from its own WeaponPropertyScript.
	/// </summary>
	private void initializeWeaponTransform(){
		Weapon_R.transform.localPosition = Vector3.zero;
		Weapon_R.transform.localRotation = Quaternion.identity;
		Bag.transform.localPosition = Vector3.zero;
		Bag.transform.localRotation = Quaternion.identity;
		
		// initialize rotation using Euler Angle
		Quaternion eulerRotation = new Quaternion ();
		eulerRotation.eulerAngles = new Vector3(0,-90,90);
		// The EquipRotation values are treated as Euler angles in degrees, relative to the hips
		// bone, once the local rotation is assigned below.
		eulerRotation.eulerAngles = Bag.GetComponent<WeaponPropertyScript>().EquipRotation;
		
		Bag.transform.localRotation = eulerRotation;
		Bag.transform.localPosition = Bag.GetComponent<WeaponPropertyScript>().EquipPosition;
	}

	#region Animation at Section 
    /// <summary>
    /// AfterFirePose keeps the aiming pose on screen after a shot. PlayAfterFirePoseTime is the
    /// fixedTime of that shot, used for the one-second limit.
    /// </summary>
    bool AfterFirePose;
	float PlayAfterFirePoseTime;
	
	/// <summary>
	/// These hold the saved reserve and magazine counts that gun loads restore. They are written by
	/// melee loads, first gun loads and SetBulletCount.
	/// </summary>
	public int PreBulletCarry = 0;
	public int PreBulletInMagazine = 0;
	/// <summary>
	/// These hold the values GP_Script had for maximum ammo, magazine size and rounds remaining
	/// just before the most recent property load.
	/// </summary>
	public int preData_MaxNumber = 0;
	public int preData_MaxSlotNumber = 0;
	public int preData_RemainNumber = 0;
	
	#region Reload bullet Section
	/// <summary>
	/// The additive reload layer set up in Start. Its weight is 0 except while RELOADBULLET is
	/// waiting.
	/// </summary>
	private AnimationState StandReloadA;
	
	/// <summary>
	/// The reloading flag is raised before the coroutine starts. This blocks the gun-shot branch of
	/// LateUpdate from the very next frame. The coroutine is started by name, so it can also be
	/// stopped by name.
	/// </summary>
	public	void StartToReloadBullet(){
		GP_Script.BulletCount_Reloading = true;
		StartCoroutine("RELOADBULLET");
	}
	
	/// <summary>
	/// The reload layer is shown for 1.2 s of scaled time, and only then are the rounds moved.
	/// Firing stays blocked during the wait because BulletCount_Reloading is true.
	/// </summary>
	IEnumerator RELOADBULLET(){
		animation.Play(StandReloadA.name);
		StandReloadA.weight =1;
		yield return new WaitForSeconds(1.2f);
		StandReloadA.weight =0;
		// With no reserve and an empty magazine, the reload only marks the weapon empty. The
		// attack branch then holds the aiming pose instead of firing.
		if(GP_Script.BulletCount_CurrentTotalNumber == 0 && GP_Script.BulletCount_RemainNumber == 0){
			GP_Script.BulletCount_Empty = true;
		}else if (GP_Script.BulletCount_CurrentTotalNumber < GP_Script.BulletCount_SlotNumber - GP_Script.BulletCount_RemainNumber){
			// The reserve tops up the rounds still in the magazine.
			GP_Script.BulletCount_RemainNumber += GP_Script.BulletCount_CurrentTotalNumber;
			GP_Script.BulletCount_CurrentTotalNumber = 0;
		}else{
			// Otherwise only the gap is taken from the reserve. For example, magazine size 10, 3
			// loaded and 20 in reserve gives 10 loaded and 13 in reserve.
			GP_Script.BulletCount_CurrentTotalNumber -= GP_Script.BulletCount_SlotNumber - GP_Script.BulletCount_RemainNumber;
			GP_Script.BulletCount_RemainNumber = GP_Script.BulletCount_SlotNumber;
		}
		// Clearing the flag and allowing the next shot lets an attacking player fire immediately
		// after the reload finishes.
		GP_Script.BulletCount_Reloading = false;
		GP_Script.BulletCount_CanFireNext = true;
	}
	
	#endregion

	#region Melee action
	
	private void AnimationEvent_EndMelee(){
		
	}
	#endregion
	#endregion

	
	//--------PropertySection----------
	private static Dictionary<string, int> dy;

	private static Dictionary<string, int> dz;
}
