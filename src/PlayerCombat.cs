/*
 * Passes a target to the main-hand weapon of the Equipment component found at Start, when both are
 * present.
 */
using UnityEngine;

public class PlayerCombat : MonoBehaviour {
	private Equipment _equipment;
	
	public PlayerCombat() {
		
	}
	
	void Start ()
	{
		_equipment = GetComponent<Equipment>();
	}
	
	void Update ()
	{
	
	}
	
	public void AssignTarget(Target target)
	{
		if (_equipment && _equipment.mainHand)
		{
			_equipment.mainHand.StartFire(target);
		}
	}
}
