/*
 * Replaces the global Physics.gravity with changeGravity on Awake and restores the earlier value
 * on destroy.
 */
using UnityEngine;

public class GravityChangeObject : MonoBehaviour 
{
	public Vector3 changeGravity;
	Vector3 m_awakeGravity;
	
	void Awake()
	{
		m_awakeGravity = Physics.gravity;
		Physics.gravity = changeGravity;
	}
	
	void OnDestroy()
	{
		Physics.gravity = m_awakeGravity;
	}
}
