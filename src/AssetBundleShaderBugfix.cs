using System;
using UnityEngine;

/*!
 * @brief 에셋번들이 풀리는 경우 그 오브젝트의 셰이더가 풀리는 문제를 해결
 */

public class AssetBundleShaderBugfix : MonoBehaviour
{
	public Renderer assetRenderer;
	public string shaderName;
	
	void Start()
	{
		if(assetRenderer != null && assetRenderer.material != null && !String.IsNullOrEmpty(shaderName))
		{
			// Looks the shader up again by name and applies it to the renderer's material after
			// loading.
			assetRenderer.material.shader = Shader.Find(shaderName);
		}
	}
}
