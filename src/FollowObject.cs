/*
 * Keeps this object at a fixed position offset, and optionally a fixed scale offset, from
 * followObject; both offsets are taken once, on the first Start.
 */
using UnityEngine;

/// <summary>
/// 주어진 객체를 따라 움직입니다.
/// </summary>
public class FollowObject : MonoBehaviourObject {

	public Transform followObject;

	bool m_isStart;

	Vector3 startVertor;
	Vector3 startScaleVector;

	public bool isScaleCheck = true;

	/// <summary>
	/// m_isStart makes this run once; if followObject is null then, the offsets stay zero for any
	/// target assigned later.
	/// </summary>
	public void Start()
	{
		if(m_isStart)
			return;

		if(followObject != null)
		{
			startVertor = _position-followObject.position;

			if(isScaleCheck)
			{
				startScaleVector = _transform.localScale - followObject.localScale;
			}	
		}
		
		m_isStart = true;
	}

	void LateUpdate()
	{
		if(m_isStart == false)
		{
			Start();
		}

		if(followObject != null)
		{
			// Example: offset (0,2,0) with the target at (5,0,0) puts this object at (5,2,0).
			_position = startVertor + followObject.position;

			if(isScaleCheck)
				_transform.localScale = startScaleVector + followObject.localScale;
		}
	}
}
