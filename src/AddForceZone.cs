/*
 * Holds settings for a force zone: an on/off flag, a magnitude that defaults to 1 and a direction
 * vector.
 */
using UnityEngine;

public class AddForceZone : MonoBehaviour {
	public bool isUseForce;
	public float addforce = 1.0f;
	
	public Vector3 forceDirection = Vector3.zero;
}
