/*
 * Saves the world rotation at Awake and reapplies it in LateUpdate, overriding rotations set
 * earlier in the frame, including animation.
 */
using UnityEngine;

public class FixedWorldRotation2 : MonoBehaviour
{
	Transform 	m_transform;
	Quaternion 	m_fixedWorldRotation;

	void Awake()
	{
		m_transform = transform;
		m_fixedWorldRotation = m_transform.rotation;
	}
	
	void LateUpdate()
	{
		m_transform.rotation = m_fixedWorldRotation;
	}
}
