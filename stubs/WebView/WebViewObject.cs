// Stand-in for the unity-webview plug-in's WebViewObject. There is no web view here: it holds the page
// address, the margins and the visibility it is given, and shows nothing.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public string Url { get; private set; }
	public int MarginLeft { get; private set; }
	public int MarginTop { get; private set; }
	public int MarginRight { get; private set; }
	public int MarginBottom { get; private set; }
	public bool IsVisible { get; private set; }

	public void Init(Action<string> callback, Action<string> errorCallback, Action<string> loadedCallback)
	{
	}

	public void SetMargins(int left, int top, int right, int bottom)
	{
		MarginLeft = left;
		MarginTop = top;
		MarginRight = right;
		MarginBottom = bottom;
	}

	public void LoadURL(string url)
	{
		Url = url;
	}

	public void SetVisibility(bool visible)
	{
		IsVisible = visible;
	}

	public void ClearView()
	{
		Url = null;
	}

	public void CloseView()
	{
		IsVisible = false;
		Url = null;
	}
}
