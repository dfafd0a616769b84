/*
 * A popup panel with no behaviour of its own beyond UIPopupPanel.
 */
using UnityEngine;

public class PanelNetworkUnstable : UIPopupPanel
{
}
