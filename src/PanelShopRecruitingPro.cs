/*
 * A popup panel type that adds no members to UIPopupPanel.
 */
using UnityEngine;

public class PanelShopRecruitingPro : UIPopupPanel
{
}
