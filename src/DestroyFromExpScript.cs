using UnityEngine;

public class DestroyFromExpScript : MonoBehaviour {
	/// <summary>
	/// Negative means never removed; removal happens only in survival mode.
	/// </summary>
	public int OpenLevel = -1;
	
	GamePreferenceScript GP_Script;
	
	// Use this for initialization
	void Start () {
		GP_Script = GameObject.Find("PlayerPreferenceObject").GetComponent<GamePreferenceScript>();
		
		DestroyAirBlockObjectIn();
	}
	
	/// <summary>
	/// Start checks Z_Level and the run's level get_Level, so an area stays open after a map change;
	/// DestroyAirBlockObject checks get_Level and reports whether it removed this object.
	/// </summary>
	void DestroyAirBlockObjectIn()
	{
		if(GP_Script.nowSurvivalMode)
		{
			if(OpenLevel >= 0)
			{
				if(GP_Script.Z_Level >= OpenLevel || GP_Script.get_Level >= OpenLevel)
				{
					Destroy(gameObject);
				}
			}
		}
	}
	
	public bool DestroyAirBlockObject()
	{
		if(GP_Script.nowSurvivalMode)
		{
			if(OpenLevel >= 0)
			{
				if(GP_Script.get_Level >= OpenLevel)
				{
					Destroy(gameObject);
					return true;
				}
			}
		}
		return false;
	}
	
}
