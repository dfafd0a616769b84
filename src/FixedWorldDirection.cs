using UnityEngine;

public class FixedWorldDirection : MonoBehaviour 
{
	/// <summary>
	/// World-space forward direction, reapplied every LateUpdate whatever the parent's rotation.
	/// </summary>
	public Vector3 m_vec3Direction;
	
	private Transform	m_transform;
	
	void Awake()
	{
		m_transform = transform;
	}
	
	//Update 후에 불러져서 애니메이션이 끝나고 Direction 셋팅 되도록
	void LateUpdate()
	{
		m_transform.forward = m_vec3Direction;
	}
}
