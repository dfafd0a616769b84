/*
 * Saves the world rotation at Awake and writes it back every Update, cancelling any rotation
 * inherited from parents.
 */
using UnityEngine;

public class FixedWorldRotation : MonoBehaviour
{
	Transform 	m_transform;
	Quaternion 	m_fixedWorldRotation;

	void Awake()
	{
		m_transform = transform;
		m_fixedWorldRotation = m_transform.rotation;
	}

	void Update()
	{
		m_transform.rotation = m_fixedWorldRotation;
	}
}
