/*
 * Each frame, counts the listed enemies that still exist and have health above zero. When none
 * remain, it moves PawnObject to this object's position and removes itself.
 */
using UnityEngine;

public class EnemeyDeadTriggerScript : MonoBehaviour {
	public GameObject[] LookEnemeyList;
	public GameObject PawnObject;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// An empty list counts zero at once, so the pawn is placed on the first frame.
		int CheckNum = 0;
		
		for(int i = 0; i < LookEnemeyList.Length; i++)
		{
			if(LookEnemeyList[i] == null)
			{
				continue;
			}
			else
			{
				if(LookEnemeyList[i].GetComponent<EnemyScript>().Health <= 0)
				{
					continue;
				}
			}
			
			if(LookEnemeyList[i] != null)
			{
				CheckNum++;
			}
		}
		
		if(CheckNum == 0)
		{
			PawnObject.transform.position = transform.position;
			Destroy(gameObject);
		}
	}
}
