/*
 * Switches the global physics step Time.fixedDeltaTime to changeTime for as long as this component
 * lives.
 */
using UnityEngine;

/// <summary>
/// FixedUpdate의 주기를 변경합니다.
/// </summary>
public class FixedUpdateDeltaTimeChangeObject : MonoBehaviour 
{
	public float changeTime;
	float m_fAwakeFixedUpdateDeltaTime;
	
	void Awake()
	{
		m_fAwakeFixedUpdateDeltaTime = Time.fixedDeltaTime;
		Time.fixedDeltaTime = changeTime;
	}
	
	void OnDestroy()
	{
		// Puts back the step saved in Awake; with several such objects alive, the last one
		// destroyed decides the final value.
		Time.fixedDeltaTime = m_fAwakeFixedUpdateDeltaTime;
	}
}
