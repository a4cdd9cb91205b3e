/*
 * Spawns one instance of each enemy prefab at a random spot around the child GeneratePoint when
 * the camera root enters. It parents each spawn under Level_Root_Object when that exists, then
 * removes the trigger.
 */
using UnityEngine;

public class PawnGeneraterFromTriggerScript : MonoBehaviour {

	public Vector2 GenerateArea;
	public GameObject[] EnemyPrefab;
	
	Vector2 GenerateAreaOppsite;
	GameObject CameraRootObject;
	
	GameObject PawnPoint;
	Vector3 PawnTranslate;
	
	// Use this for initialization
	void Start () {
		CameraRootObject = GameObject.Find("CameraRoot");
		PawnPoint = transform.FindChild("GeneratePoint").gameObject;
		// The point's position is read once here, so moving the point later doesn't shift the
		// spawns.
		PawnTranslate = PawnPoint.transform.position;
		
		// Negating the area makes each axis range symmetric: a GenerateArea of (3, 2) gives x in
		// -3..3 and z in -2..2 around the point.
		GenerateAreaOppsite = GenerateArea *-1;
	}
	
	void OnTriggerEnter(Collider other)
	{
		GameObject rootObject = GameObject.Find("Level_Root_Object");
		
		if(CameraRootObject == other.gameObject)
		{
			foreach(GameObject obj in EnemyPrefab)
			{
				Vector3 genPos = new Vector3(Random.Range(GenerateArea[0],GenerateAreaOppsite[0]) + PawnTranslate[0],
											 PawnTranslate[1],
											 Random.Range(GenerateArea[1],GenerateAreaOppsite[1]) + PawnTranslate[2]);
				
				GameObject enemy = Instantiate(obj, genPos, Quaternion.identity) as GameObject;
				// The int overload gives a whole-degree yaw from 0 to 359.
				enemy.transform.rotation = Quaternion.Euler(0,Random.Range(0,360),0);
				
				if(rootObject != null)
				{
					enemy.transform.parent = rootObject.transform;
				}
			}
			
			Destroy(gameObject);
		}
	}
}
