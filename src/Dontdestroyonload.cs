/*
 * Marks this component in Awake so Unity keeps its object across scene loads.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour 
{
	void Awake()
	{
		DontDestroyOnLoad(this);
	}
}
