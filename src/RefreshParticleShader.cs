/*
 * On Start, swaps the particle material's shader for the one Shader.Find returns under its own
 * name.
 */
using UnityEngine;

public class RefreshParticleShader : MonoBehaviour
{
	void Start()
	{
		var renderer = GetComponent<ParticleSystem>().renderer;
		renderer.material.shader = Shader.Find(renderer.material.shader.name);
	}
}
