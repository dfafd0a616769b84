// Stand-in for the NGUI UI library (2.x): animations and tweens that run for their length of time and then
// stop. ActiveAnimation plays a clip through the engine's Animation and is playing while that clip plays (a
// missing clip or one with no length: not at all); a tweener moves its factor over its duration.
using UnityEngine;
using AnimationOrTween;

public class ActiveAnimation : MonoBehaviour
{
	Animation m_animation;
	string m_clip;

	public bool isPlaying { get { return m_animation != null && m_animation.IsPlaying(m_clip); } }

	// Plays the clip (the stand-in engine has no reverse playback: it runs for the clip's length either way).
	public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection)
	{
		ActiveAnimation active = anim.GetComponent<ActiveAnimation>();
		if (active == null) active = anim.gameObject.AddComponent<ActiveAnimation>();
		active.m_animation = anim;
		active.m_clip = clipName;
		anim.Play(clipName);
		return active;
	}
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	// The scene's wiring: the object told callWhenFinished when a play ends.
	public GameObject eventReceiver;
	public string callWhenFinished;

	float m_factor;
	bool m_forward = true;

	public void Play(bool forward)
	{
		m_forward = forward;
		enabled = true;
	}

	// Back to the start of the current direction.
	public void Reset()
	{
		m_factor = m_forward ? 0f : 1f;
		Sample(m_factor);
	}

	void Update()
	{
		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		m_factor = Mathf.Clamp01(m_factor + (m_forward ? step : -step));
		Sample(m_factor);
		if (m_forward ? m_factor < 1f : m_factor > 0f) return;
		enabled = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
	}

	protected abstract void Sample(float factor);
}

public class TweenTransform : UITweener
{
	public Transform from;
	public Transform to;

	protected override void Sample(float factor)
	{
		if (from == null || to == null) return;
		transform.position = Vector3.Lerp(from.position, to.position, factor);
		transform.rotation = Quaternion.Lerp(from.rotation, to.rotation, factor);
		transform.localScale = Vector3.Lerp(from.localScale, to.localScale, factor);
	}
}
