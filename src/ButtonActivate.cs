/*
 * Activate hides the object and Deactivate shows it, while IsActivate reports whether it is
 * active.
 */
using UnityEngine;

public class ButtonActivate : MonoBehaviourObject
{
	public void Activate()
	{
		SetActive(false);
	}
	
	public void Deactivate()
	{
		SetActive(true);
	}
	
	public bool IsActivate
	{
		get { return _gameObject.activeSelf; }
	}
}
