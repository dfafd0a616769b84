/*
 * Disable turns this GameObject off; being private, it is reached only when called by name.
 */
using UnityEngine;

public class OnDisableAnimation : MonoBehaviour {
	void Disable()
	{
		this.gameObject.SetActive(false);
	}
}
