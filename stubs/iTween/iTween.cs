// Stand-in for the iTween animation library: only MoveTo(GameObject, Vector3, float), which moves the
// object's world position to the point, evenly over the time given, one step each frame.
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 m_from;
	Vector3 m_to;
	float m_time;
	float m_elapsed;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween tween = target.GetComponent<iTween>();
		if (tween == null)
		{
			tween = target.AddComponent<iTween>();
		}
		tween.m_from = target.transform.position;
		tween.m_to = position;
		tween.m_time = time;
		tween.m_elapsed = 0f;
		tween.enabled = true;
	}

	void Update()
	{
		m_elapsed += Time.deltaTime;
		float t = m_time > 0f ? Mathf.Clamp01(m_elapsed / m_time) : 1f;
		transform.position = Vector3.Lerp(m_from, m_to, t);
		if (t >= 1f)
		{
			enabled = false;
		}
	}
}
