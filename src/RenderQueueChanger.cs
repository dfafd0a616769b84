/*
 * On Awake, assigns renderQueue (default 3000) to this renderer's material; objects without a
 * Renderer are skipped.
 */
using UnityEngine;

public class RenderQueueChanger : MonoBehaviour
{
	public int renderQueue = 3000;
	
	void Awake()
	{
		ChangeRenderQueue();
	}
	
	void ChangeRenderQueue()
	{
		Renderer renderer = GetComponent<Renderer>();
		
		if(renderer!=null)
		{
			renderer.material.renderQueue = renderQueue;
		}
	}
}
