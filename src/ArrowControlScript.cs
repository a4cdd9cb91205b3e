/*
 * Flies a spawned arrow toward a target over two frames, then sticks it to one of the target's
 * named child transforms or removes it. ShotArrow stores the weapon and target and then starts the
 * ShotStart coroutine, because ShotStart reads the stored target. DelayDestroy removes a stuck
 * arrow after twenty seconds.
 */
using UnityEngine;
using System.Collections;

public class ArrowControlScript : MonoBehaviour {
	GameObject WGO;
	GameObject TGO;
	
	GameObject[] hones = new GameObject[4];
	
	public Vector3 WeaponOffsetPosition = Vector3.zero;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void ShotArrow(GameObject WeaponGameObject, GameObject TargetGameObject)
	{
		WGO = WeaponGameObject;
		TGO = TargetGameObject;
	
		StartCoroutine("ShotStart");
	}
	
	IEnumerator ShotStart()
	{
		transform.rotation = Quaternion.LookRotation(TGO.transform.position - transform.position);
		transform.position += transform.forward * 0.1f;
		
		yield return null;
		
		// Each of these steps covers a fifth of the remaining distance, so an arrow 10 units away
		// moves 2 units.
		transform.position += transform.forward * Vector3.Distance(TGO.transform.position, transform.position) * 0.2f;
		
		yield return null;
		
		// Only direct children of the target are checked, and a name that isn't found leaves its
		// slot null.
		foreach(Transform obj in TGO.transform)
		{
			if(obj.name == "Hips")
				hones[0] = obj.gameObject;
			else if(obj.name == "Berry")
				hones[1] = obj.gameObject;
			else if(obj.name == "chest")
				hones[2] = obj.gameObject;
			else if(obj.name == "Head")
				hones[3] = obj.gameObject;
		}
		
		// The int overload of Random.Range excludes its maximum, so rd is 0 to 3, one value per
		// slot.
		int rd = Random.Range(0, 4);
		if(hones[rd] != null)
		{
			transform.parent = hones[rd].transform;
			transform.localPosition = new Vector3(Random.Range(-0.2f,0.2f), Random.Range(-0.2f,0.5f), 0);
			
			StartCoroutine("DelayDestroy");
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
	IEnumerator DelayDestroy()
	{
		yield return new WaitForSeconds(20.0f);
		
		if(gameObject != null)
		{
			Destroy(gameObject);
		}
	}
}
