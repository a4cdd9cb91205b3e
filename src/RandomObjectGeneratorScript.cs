/*
 * At Start, picks at most one prefab from ObjectList using cumulative percentage weights in
 * RateValue and spawns it as a child of this object.
 */
using UnityEngine;

public class RandomObjectGeneratorScript : MonoBehaviour {
	public GameObject[] ObjectList;
	public int[] RateValue;
	
	Vector3 posV;
	
	// Use this for initialization
	void Start () {
		posV = gameObject.transform.position;
		
		generateRandom();
	}
	
	bool generateRandom()
	{
		if(RateValue.Length > 0)
		{
			float val = 0.0f;
			float ran = Random.Range(0.0f, 100.0f);
			
			for(int i = 0; i < RateValue.Length; i ++)
			{
				val += RateValue[i];
				
				// With rates 30 and 50, a roll of 40 passes 30 and stops at 80, choosing index 1;
				// rolls of 80 or more choose nothing.
				if(val > ran)
				{
					generateGameObject(ObjectList[i]);
					return true;
				}
			}
			return false;
		}
		return false;
	}
	
	void generateGameObject(GameObject generateObject)
	{
		if(generateObject != null)
		{
			GameObject gItem = Instantiate(generateObject, transform.position, transform.rotation) as GameObject;
			gItem.transform.parent = gameObject.transform;
		}
	}
}
