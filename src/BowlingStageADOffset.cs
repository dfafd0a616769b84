/*
 * Scrolls the main texture horizontally by scroll units per second, and restarts the offset at
 * zero whenever the object is enabled.
 */
using UnityEngine;

public class BowlingStageADOffset : MonoBehaviour
{	
	public float scroll = 0.1f;
	
	private float offsetTime;

	void Awake()
	{
		offsetTime = 0;
	}
	
	void OnEnable()
	{
		offsetTime = 0;
	}
	
	void Update()
	{
		offsetTime += Time.deltaTime * scroll;
		renderer.material.SetTextureOffset("_MainTex", new Vector2(offsetTime, 0));
	}
}
