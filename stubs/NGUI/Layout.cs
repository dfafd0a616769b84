// Stand-in for the NGUI UI library (2.x): panels, scrolling and layout. A panel's clip rectangle stays put on
// screen while a draggable panel moves its content (MoveRelative shifts the transform one way and the clip
// the other); springs ease a panel to a target over frames; grids and tables place their active children.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
	// The first such component on go or above it (components already there; none is added).
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go == null ? null : go.transform; t != null; t = t.parent)
		{
			T[] found = t.gameObject.GetComponents<T>();
			if (found.Length > 0) return found[0];
		}
		return null;
	}

	// Both ends included.
	public static int RandomRange(int min, int max)
	{
		return min >= max ? min : UnityEngine.Random.Range(min, max + 1);
	}

	internal static List<Transform> ActiveChildren(Transform parent, bool sorted)
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform child in parent)
		{
			if (child.gameObject.activeSelf) list.Add(child);
		}
		if (sorted) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		return list;
	}
}

public class UIPanel : MonoBehaviour
{
	// Centre x, y and size z (width), w (height) in the panel's space; a zero size clips nothing.
	[SerializeField] Vector4 m_clipRange;

	public Vector4 clipRange { get { return m_clipRange; } set { m_clipRange = value; } }

	public bool IsVisible(Vector3 worldPos)
	{
		if (m_clipRange.z <= 0f || m_clipRange.w <= 0f) return true;
		Vector3 p = transform.InverseTransformPoint(worldPos);
		return Mathf.Abs(p.x - m_clipRange.x) <= m_clipRange.z * 0.5f && Mathf.Abs(p.y - m_clipRange.y) <= m_clipRange.w * 0.5f;
	}

	// Moves the content by offset, the clip rectangle staying where it is on screen.
	internal void Scroll(Vector3 offset)
	{
		transform.localPosition += offset;
		m_clipRange.x -= offset.x;
		m_clipRange.y -= offset.y;
	}
}

[RequireComponent(typeof(UIPanel))]
public class UIDraggablePanel : MonoBehaviour
{
	Vector3 m_startPosition;
	bool m_hasStart;

	UIPanel panel { get { return GetComponent<UIPanel>(); } }

	void Awake()
	{
		m_startPosition = transform.localPosition;
		m_hasStart = true;
	}

	public void MoveRelative(Vector3 relative) { panel.Scroll(relative); }

	// Back to where the panel started (the top of its list).
	public void ResetPosition()
	{
		DisableSpring();
		if (m_hasStart) MoveRelative(m_startPosition - transform.localPosition);
	}

	public void DisableSpring()
	{
		foreach (SpringPanel sp in GetComponents<SpringPanel>()) sp.enabled = false;
	}

	// Brings the content's widgets back inside the clip rectangle: at once, or with a spring. False when
	// nothing had to move.
	public bool RestrictWithinBounds(bool instant)
	{
		Vector4 clip = panel.clipRange;
		Vector3 min, max;
		if (clip.z <= 0f || clip.w <= 0f || !UIWidget.ContentBounds(transform, transform, out min, out max)) return false;
		Vector3 offset = new Vector3(
			Constrain(min.x, max.x, clip.x - clip.z * 0.5f, clip.x + clip.z * 0.5f),
			Constrain(min.y, max.y, clip.y - clip.w * 0.5f, clip.y + clip.w * 0.5f), 0f);
		if (offset.sqrMagnitude < 0.0001f) return false;
		if (instant) MoveRelative(offset);
		else SpringPanel.Begin(gameObject, transform.localPosition + offset, 13f);
		return true;
	}

	// The shift that keeps [lo, hi] inside [clipLo, clipHi], or covering it when it is the larger one.
	static float Constrain(float lo, float hi, float clipLo, float clipHi)
	{
		bool smaller = hi - lo <= clipHi - clipLo;
		if (smaller ? lo < clipLo : lo > clipLo) return clipLo - lo;
		if (smaller ? hi > clipHi : hi < clipHi) return clipHi - hi;
		return 0f;
	}
}

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	Vector3 m_target;
	float m_strength = 10f;
	public OnFinished onFinished;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.m_target = pos;
		sp.m_strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 before = transform.localPosition;
		Vector3 after = Vector3.Lerp(before, m_target, 1f - (float)Math.Exp(-m_strength * Time.deltaTime));
		bool done = (after - m_target).sqrMagnitude < 0.0001f;
		if (done) after = m_target;
		UIPanel[] panels = GetComponents<UIPanel>();
		if (panels.Length > 0) panels[0].Scroll(after - before);
		else transform.localPosition = after;
		if (!done) return;
		enabled = false;
		if (onFinished != null) onFinished();
	}
}

public class UICenterOnChild : MonoBehaviour
{
	GameObject m_centered;
	public SpringPanel.OnFinished onFinished;

	public GameObject centeredObject { get { return m_centered; } }

	// Springs the draggable panel above so that the active child nearest the clip centre sits on it.
	public void Recenter()
	{
		UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
		if (drag == null) return;
		Transform dt = drag.transform;
		Vector4 clip = drag.GetComponent<UIPanel>().clipRange;
		Vector3 center = dt.TransformPoint(new Vector3(clip.x, clip.y, 0f));
		Transform closest = null;
		float best = float.MaxValue;
		foreach (Transform child in NGUITools.ActiveChildren(transform, false))
		{
			float d = (child.position - center).sqrMagnitude;
			if (d < best) { best = d; closest = child; }
		}
		m_centered = closest == null ? null : closest.gameObject;
		if (closest == null) return;
		Vector3 offset = dt.InverseTransformPoint(closest.position) - dt.InverseTransformPoint(center);
		offset.z = 0f;
		SpringPanel.Begin(drag.gameObject, dt.localPosition - offset, 8f).onFinished = onFinished;
	}
}

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool sorted;
	public bool repositionNow;

	void Start() { Reposition(); }

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	// One line of active children, a cell apart (by name when sorted): rightwards, or downwards.
	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in NGUITools.ActiveChildren(transform, sorted))
		{
			float z = child.localPosition.z;
			child.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * i, 0f, z) : new Vector3(0f, -cellHeight * i, z);
			i++;
		}
	}
}

public class UITable : MonoBehaviour
{
	public bool sorted;

	void Start() { Reposition(); }

	// Stacks the active children downwards (by name when sorted), each as tall as its widgets.
	public void Reposition()
	{
		float top = 0f;
		foreach (Transform child in NGUITools.ActiveChildren(transform, sorted))
		{
			Vector3 min, max;
			Vector3 p = child.localPosition;
			if (!UIWidget.ContentBounds(transform, child, out min, out max)) { min = max = p; }
			child.localPosition = new Vector3(p.x, p.y + top - max.y, p.z);
			top -= max.y - min.y;
		}
	}
}

public class UIAnchor : MonoBehaviour
{
	public enum Side { Center }

	public Side side = Side.Center;

	// Keeps the object on the view's centre line of the camera above it, at its own depth.
	void Update()
	{
		Camera cam = NGUITools.FindInParents<Camera>(gameObject);
		if (cam == null) return;
		Transform ct = cam.transform;
		Vector3 p = ct.InverseTransformPoint(transform.position);
		transform.position = ct.TransformPoint(new Vector3(0f, 0f, p.z));
	}
}

public class UIRoot : MonoBehaviour
{
	// Sends the message to every object under each UI root in the scene.
	public static void Broadcast(string funcName)
	{
		foreach (UIRoot root in FindObjectsOfType(typeof(UIRoot)))
		{
			root.BroadcastMessage(funcName, null, SendMessageOptions.DontRequireReceiver);
		}
	}
}

public class UIViewport : MonoBehaviour
{
	public float fullSize = 1f;
}
