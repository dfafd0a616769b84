/*
 * Contract for score popups: Init prepares rows, Stop ends display.
 */
using UnityEngine;
using MelmeRen;

public abstract class PanelScore3LineBase : UIPopupPanel
{
	public abstract void Init();
	public abstract void Stop(bool isNow);
}
