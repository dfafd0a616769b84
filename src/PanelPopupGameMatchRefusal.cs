/*
 * Declares a popup panel that adds nothing to UIPopupPanel.
 */
using UnityEngine;

public class PanelPopupGameMatchRefusal : UIPopupPanel
{
}
