/*
 * Turns a total experience amount into a level, using a table of per-level experience costs.
 */
using UnityEngine;

public class LevelListScript : MonoBehaviour {

	public int[] ExpValue;
	
	private int ExpListCount;
	// Use this for initialization
	void Start () {
		ExpListCount = ExpValue.Length;
	}
	
	/// <summary>
	/// With ExpValue {100,200}, 50 gives 1 and 250 gives 2; 300 or more also gives 2, the table
	/// length.
	/// </summary>
	public int getLevel(int TotalExpValue)
	{
		int count = 0;
		int compareValue = 0;
		
		for(int i = 0 ; i < ExpListCount; i++ )
		{
			count++;
			compareValue += ExpValue[i];
			if(TotalExpValue < compareValue)
			{
				return count;
			}
		}
		
		
		return count;
	}	
	
}
