/*
 * Applies a pickup to shared player state when the camera root enters this trigger. TriggerType
 * chooses which value AddValue is added to: health, stamina timer, ammo reserve, experience, gold
 * or silver. SurvivalMode chooses whether the survival or the normal maximums cap health and
 * timer. Start must find the preference, player and level objects by name before any entry is
 * handled.
 */
using UnityEngine;

public class DroppedItemPickedTriggerScript : MonoBehaviour {

	public enum TriggerEnumType
	{
		Health, Stamina, Bullet, Exp, Gold, Silver
	}
	
    [HideInInspector]
    public string TriggerEnterObjectName = "CameraRoot";
    public TriggerEnumType TriggerType;
    public int AddValue;
	
    public bool DestroyMeAfterEnter = true;
    public bool SurvivalMode = true;

    GameObject CameraRootObject;
    GamePreferenceScript GP_Script;
    PlayerBaseScript PlayerScript;
	StagePreferenceScript ST_Script;
	
	int BulletCarryMax;
	int BulletSlotMax;
	
	// Use this for initialization
	void Start () {
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		PlayerScript = GameObject.Find("Jeff_Prefab").GetComponent<PlayerBaseScript>();
		ST_Script = GameObject.Find("Level_Root_Object").GetComponent<StagePreferenceScript>();
		
		CameraRootObject = GameObject.Find(TriggerEnterObjectName);
		
		BulletCarryMax = GP_Script.BulletCount_MaxNumber;
		BulletSlotMax = GP_Script.BulletCount_SlotNumber;
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Each type check is independent, so only the branch that matches TriggerType changes a
		// value.
		if(CameraRootObject == other.gameObject)
		{
			if(TriggerType == TriggerEnumType.Health)
			{
				GP_Script.PlayerHealth += AddValue;
				
                // Health is capped above at the mode's maximum but not bounded below, so a
                // negative AddValue lowers it.
                if (SurvivalMode)
                {
                    if (GP_Script.PlayerHealth > GP_Script.PlayerHealthMaxSV)
                    {
                        GP_Script.PlayerHealth = GP_Script.PlayerHealthMaxSV;
                    }
                }
                else
                {
                    if (GP_Script.PlayerHealth > GP_Script.PlayerHealthMax)
                    {
                        GP_Script.PlayerHealth = GP_Script.PlayerHealthMax;
                    }
                }
			}
			
			if(TriggerType == TriggerEnumType.Stamina)
			{
				// Stamina is kept as the play timer: AddValue is added, and the result is capped
				// at the mode's maximum time.
				GP_Script.PlayerPlayTimer += AddValue;
				if(SurvivalMode)
				{
					if(GP_Script.PlayerPlayTimer > GP_Script.PlayerPlayMaxTimeSV)
					{
						GP_Script.PlayerPlayTimer = GP_Script.PlayerPlayMaxTimeSV;
					}
				}
				else if(GP_Script.PlayerPlayTimer > GP_Script.PlayerPlayMaxTime)
				{
					GP_Script.PlayerPlayTimer = GP_Script.PlayerPlayMaxTime;
				}
			}
			
			if(TriggerType == TriggerEnumType.Bullet)
			{
				// With a slot count above zero the pickup goes to the game-wide reserve; otherwise
				// it goes to the player's stored carry count.
				if(GP_Script.BulletCount_SlotNumber > 0)
				{
					GP_Script.BulletCount_CurrentTotalNumber += AddValue;
					
					// The reserve is capped so that reserve plus loaded rounds fits the maximum:
					// with a maximum of 120 and 30 loaded, the reserve stops at 90.
					if(GP_Script.BulletCount_CurrentTotalNumber > GP_Script.BulletCount_MaxNumber - GP_Script.BulletCount_RemainNumber)
					{
						GP_Script.BulletCount_CurrentTotalNumber = GP_Script.BulletCount_MaxNumber - GP_Script.BulletCount_RemainNumber;
					}
				}
				else
				{
					PlayerScript.PreBulletCarry += AddValue;
					
					if(PlayerScript.PreBulletCarry > PlayerScript.preData_MaxNumber - PlayerScript.preData_RemainNumber)
					{
						PlayerScript.PreBulletCarry = PlayerScript.preData_MaxNumber - PlayerScript.preData_RemainNumber;
					}
				}
				// Picked-up rounds end the out-of-ammo state, so the gun fires and reloads again.
				GP_Script.BulletCount_Empty = false;
			}
            
            if (TriggerType == TriggerEnumType.Exp)
            {
                GP_Script.get_Z_Exp += AddValue;
            }
			
            if (TriggerType == TriggerEnumType.Gold)
            {
                GP_Script.get_Gold += AddValue;
            }
			
			if (TriggerType == TriggerEnumType.Silver)
            {
                GP_Script.get_Silver += AddValue;
            }
			
			
            // When DestroyMeAfterEnter is false the pickup stays and pays out again on every later
            // entry.
            if (DestroyMeAfterEnter)
            {
                Destroy(gameObject);
            }
		}
	}
}
