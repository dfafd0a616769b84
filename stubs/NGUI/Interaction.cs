// Stand-in for the NGUI UI library (2.x): touches and the controls that answer them. UICamera.Click is the one
// way the host and tests touch an object: it sends OnPress(true), OnPress(false) and OnClick to the object's
// scripts, as NGUI's camera does when a player taps it (UIEventListener turns them into onPress/onClick).
using System;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
	static GameObject s_pressed;

	// A player's tap on go: false when nothing could be touched (inactive, or its collider switched off).
	public static bool Click(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return false;
		foreach (Collider c in go.GetComponents<Collider>())
		{
			if (!c.enabled) return false;
		}
		selectedObject = go;
		s_pressed = go;
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		s_pressed = null;
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		if (go.activeInHierarchy) go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
		return true;
	}

	// The object a touch is on right now.
	public static bool IsHighlighted(GameObject go) { return go != null && s_pressed == go; }

	// The nearest collider under a screen point, seen through the active UI cameras.
	public static bool Raycast(Vector3 inPos, out RaycastHit hit)
	{
		foreach (UICamera ui in FindObjectsOfType(typeof(UICamera)))
		{
			Camera cam = ui.GetComponent<Camera>();
			if (cam == null || !cam.enabled || !ui.enabled) continue;
			if (Physics.Raycast(cam.ScreenPointToRay(inPos), out hit, float.MaxValue, -1)) return true;
		}
		hit = default(RaycastHit);
		return false;
	}

	// The input focus: the last object touched.
	internal static GameObject selectedObject { get; set; }
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}

	void OnClick()
	{
		if (onClick != null) onClick(gameObject);
	}

	void OnPress(bool isPressed)
	{
		if (onPress != null) onPress(gameObject, isPressed);
	}
}

public class UICheckbox : MonoBehaviour
{
	public delegate void OnStateChange(bool state);

	[SerializeField] bool m_checked;
	// The scene's wiring: the object told functionName(isChecked) on every change.
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	public OnStateChange onStateChange;
	// A radio group: the checkboxes under this root that name it. Checking one unchecks the others, and the
	// checked one is not unchecked, so one stays checked (NGUI's optionCanBeNone, which nothing here sets, is
	// false). A root that holds no other checkbox of the group, such as a blank placeholder, groups nothing.
	public Transform radioButtonRoot;

	public bool isChecked
	{
		get { return m_checked; }
		set
		{
			UICheckbox[] group = radioButtonRoot == null ? new UICheckbox[0]
				: Array.FindAll(radioButtonRoot.GetComponentsInChildren<UICheckbox>(true), c => c != this && c.radioButtonRoot == radioButtonRoot);
			if (m_checked == value || (!value && group.Length > 0)) return;
			if (value) foreach (UICheckbox other in group) if (other.m_checked) other.Set(false);
			Set(value);
		}
	}

	void Set(bool state)
	{
		m_checked = state;
		if (onStateChange != null) onStateChange(state);
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
	}

	void OnClick()
	{
		if (enabled) isChecked = !isChecked;
	}
}

public class UIInput : MonoBehaviour
{
	public delegate void OnSubmit(string inputString);

	[SerializeField] string m_text = "";
	public OnSubmit onSubmit;

	public string text { get { return m_text; } set { m_text = value ?? ""; } }

	// Focused: the last object a touch went to.
	public bool selected
	{
		get { return UICamera.selectedObject == gameObject; }
		set
		{
			if (value) UICamera.selectedObject = gameObject;
			else if (selected) UICamera.selectedObject = null;
		}
	}

	// Return pressed while focused submits the text.
	void Update()
	{
		if (selected && Input.GetKeyDown(KeyCode.Return) && onSubmit != null) onSubmit(m_text);
	}
}

public class UISlider : MonoBehaviour
{
	[SerializeField] float m_value = 1f;

	public float sliderValue { get { return m_value; } set { m_value = Mathf.Clamp01(value); } }
}

public class UIScrollBar : MonoBehaviour
{
	[SerializeField] float m_value;

	public float scrollValue { get { return m_value; } set { m_value = Mathf.Clamp01(value); } }

	// Redraws the bar at its value; the stand-in draws nothing, so there is nothing to refresh.
	public void ForceUpdate() { }
}

public class UIImageButton : MonoBehaviour { }

public class UIDragPanelContents : MonoBehaviour { }
