using UnityEngine;

/// <summary>
/// The player's touch, tilt and back button, read from UnityEngine.Input: the first mouse button
/// stands for the touch. Positions are in screen pixels; TouchPos01 is the same point divided by
/// the screen size, so 0..1 on each axis.
/// </summary>
public static class InputHelper
{
	public static Vector3 MousePos
	{
		get
		{
			return Input.mousePosition;
		}
	}

	public static Vector3 TouchPos
	{
		get
		{
			return Input.mousePosition;
		}
	}

	public static Vector3 TouchPos01
	{
		get
		{
			Vector3 pos = TouchPos;
			return new Vector3(pos.x / Screen.width, pos.y / Screen.height, 0f);
		}
	}

	/// <summary>
	/// True on every frame the touch is held.
	/// </summary>
	public static bool IsPress
	{
		get
		{
			return Input.GetMouseButton(0);
		}
	}

	/// <summary>
	/// True only on the frame the touch begins.
	/// </summary>
	public static bool IsPressed
	{
		get
		{
			return Input.GetMouseButtonDown(0);
		}
	}

	public static Vector3 tilt
	{
		get
		{
			return Input.acceleration;
		}
	}

	/// <summary>
	/// The device's back button arrives as the Escape key.
	/// </summary>
	public static bool IsPressedBackButton
	{
		get
		{
			return Input.GetKeyDown(KeyCode.Escape);
		}
	}
}
