/*
 * Forwards NGUI input events on this object to a target as SendMessage calls, with one
 * configurable method name per event kind. Press and hover send true when they begin and false
 * when they end, while click and double-click send true. An empty name turns that event off.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class UICustomButtonMessage : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnDoubleClick,
	}

	public GameObject target;										
	public bool includeChildren = false;
	
	public string functionPressName = string.Empty;
	public string functionHoverName = string.Empty;
	public string functionClickName = string.Empty;
	public string functionDoubleClickName = string.Empty;

	bool mStarted = false;
	bool mHighlighted = false;

	void Start () { mStarted = true; }

	/// <summary>
	/// Sends the current hover state again after re-enabling, but only if the object was
	/// highlighted before it was disabled.
	/// </summary>
	void OnEnable ()
	{
		if (mStarted && mHighlighted)
			OnHover(UICamera.IsHighlighted(gameObject));
	}


    void Update()
    {

    }
	protected void OnHover (bool isOver)
	{
		if(enabled)
		{
			if(isOver && !functionHoverName.Equals(string.Empty))
				Send(functionHoverName);
			else if(!isOver && !functionHoverName.Equals(string.Empty))
				Send(functionHoverName, false);
			
			mHighlighted = isOver;
		}
	}
	
	protected void OnPress (bool isPressed)
	{
		if(enabled)
		{		
			if(isPressed && !functionPressName.Equals(string.Empty))
				Send(functionPressName);
			else if(!isPressed && !functionPressName.Equals(string.Empty))
				Send(functionPressName, false);
		}
	}

	protected void OnClick ()
	{
		if (enabled && !functionClickName.Equals(string.Empty))
		{
			Send(functionClickName);
		}
	}
	
	protected void OnDoubleClick ()
	{
		if (enabled && !functionDoubleClickName.Equals(string.Empty))
		{
			Send(functionDoubleClickName);
		}
	}

	void Send (string functionName, bool isPressed = true)
	{
        if (string.IsNullOrEmpty(functionName))
        {
            return;
        }

        // Falls back to this object and keeps it as the target for later sends.
        if (target == null)
        {
            target = gameObject;
        }

		if (includeChildren)
		{
			// GetComponentsInChildren returns the target itself as well and, by default, only
			// active children.
			var mChildrenTr = target.GetComponentsInChildren<Transform>();

			for (int i = 0, imax = mChildrenTr.Length; i < imax; ++i)
			{
				var mChildTr = mChildrenTr[i];
				
				// With DontRequireReceiver, objects that lack the method are skipped without an
				// error.
				mChildTr.gameObject.SendMessage(functionName, isPressed, SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			target.SendMessage(functionName, isPressed, SendMessageOptions.DontRequireReceiver);
		}
	}
}
