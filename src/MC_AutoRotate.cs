/*
 * Spins the object each frame by rotation degrees per second, scaled by frame time.
 */
using UnityEngine;

public class MC_AutoRotate : MonoBehaviour
{
	public Vector3 rotation;
	void Update () { transform.Rotate(rotation * Time.deltaTime); }
}
