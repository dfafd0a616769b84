/*
 * Base component that caches this object's GameObject, Transform, Rigidbody, Collider and
 * Animation on first access and routes position, rotation and active-state shortcuts through those
 * caches.
 */
using UnityEngine;

public class MonoBehaviourObject : MonoBehaviour
{
	private GameObject m_gameObject;
	private Transform m_transform;
	private Rigidbody m_rigidbody; 
	private Collider m_collider;
	private Animation m_animtaion;
	
	public GameObject _gameObject
	{
		get
		{
			if(null == m_gameObject)
			{
				m_gameObject = gameObject;
			}
			
			return m_gameObject;
		}
	}
	
	public Transform _transform
	{
		get
		{
			if(null == m_transform)
			{
				m_transform = transform;
			}
			
			return m_transform;
		}
	}
	
	/// <summary>
	/// When the object has no rigidbody the cache stays null, so each access repeats the lookup;
	/// the collider and animation getters behave the same.
	/// </summary>
	public Rigidbody _rigidbody
	{
		get
		{
			if(null == m_rigidbody)
			{
				m_rigidbody = rigidbody;
			}
			
			return m_rigidbody;
		}
	}
	
	public Collider _collider
	{
		get
		{
			if(null == m_collider)
			{
				m_collider = collider;
			}
			
			return m_collider;
		}
	}
	
	public Vector3 _position
	{
		get{ return _transform.position; }
		set{ _transform.position = value; }
	}
	
	public Vector3 _localPosition
	{
		get{ return _transform.localPosition; }
		set{ _transform.localPosition = value; }
	}
	
	public Quaternion _rotation
	{
		get{ return _transform.rotation; }
		set{ _transform.rotation = value; }
	}
	
	public Animation _animation
	{
		get
		{
			if(null == m_animtaion)
			{
				m_animtaion = animation;
			}
			
			return m_animtaion;
		}
	}
	
	public bool _activeSelf
	{
		get{ return _gameObject.activeSelf; }
	}
	
	public bool _activeInHierarchy
	{
		get{ return _gameObject.activeInHierarchy; }
	}
	
	/// <summary>
	/// Changes the object's own active flag; _activeInHierarchy also depends on its parents.
	/// </summary>
	public void SetActive(bool state)
	{
		_gameObject.SetActive(state);
	}
}
