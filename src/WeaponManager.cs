/*
 * Holds two public weapon object references and has no behaviour.
 */
using UnityEngine;

public class WeaponManager : MonoBehaviour {
    public GameObject MainWeapon;
	public GameObject SecondWeapon;
	
    public WeaponManager()
    {
        
    }
}
