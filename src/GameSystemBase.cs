/*
 * Exposes the last awakened subclass instance through the static BaseInstance.
 */
using UnityEngine;

abstract public class GameSystemBase : MonoBehaviour {
	public static GameSystemBase BaseInstance
	{
		get { return m_instance; }
	}
	
	protected static GameSystemBase m_instance = null;

	
	void Awake()
	{
		m_instance = this;
	}
}
