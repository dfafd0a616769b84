/*
 * On Start, replaces the renderer material's shader with the one Shader.Find returns under its own
 * name.
 */
using UnityEngine;

public class RefreshShader : MonoBehaviour
{
	void Start()
	{
		var renderer = GetComponent<Renderer>();
		renderer.material.shader = Shader.Find(renderer.material.shader.name);
	}
}
