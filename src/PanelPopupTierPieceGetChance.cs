/*
 * Popup panel type that adds nothing to UIPopupPanel.
 */
using UnityEngine;

public class PanelPopupTierPieceGetChance : UIPopupPanel
{
}
