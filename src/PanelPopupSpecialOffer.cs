/*
 * Declares a popup panel that adds no members to UIPopupPanel.
 */
using UnityEngine;

public class PanelPopupSpecialOffer : UIPopupPanel
{
}
