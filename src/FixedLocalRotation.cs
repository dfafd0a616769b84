/*
 * Saves the local rotation at Awake and writes it back every Update, holding rotation fixed
 * relative to the parent.
 */
using UnityEngine;

public class FixedLocalRotation : MonoBehaviour
{
	Transform 	m_transform;
	Quaternion 	m_fixedWorldRotation;
	
	void Awake()
	{
		m_transform = transform;
		m_fixedWorldRotation = m_transform.localRotation;
	}
	
	void Update()
	{
		m_transform.localRotation = m_fixedWorldRotation;
	}
}
