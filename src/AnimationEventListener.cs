/*
 * When DoEvent runs, it invokes the method named by invokeFunction on script with zero delay, or
 * does nothing if script is null.
 */
using UnityEngine;

public class AnimationEventListener : MonoBehaviour
{
	public MonoBehaviour script;
	
	public string invokeFunction;
	
	void DoEvent()
	{
		if(script != null)
			script.Invoke(invokeFunction ,0);
	}
}
