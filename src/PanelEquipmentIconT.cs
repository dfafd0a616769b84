/*
 * Equipment button that opens the equipment shop on its ball tab when clicked.
 */
using UnityEngine;

public class PanelEquipmentIconT : UIPopupPanel
{
    public GameObject btnEquipment;

    void Awake()
    {
        UIEventListener.Get(btnEquipment).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        UpdateIconPosition();
        btnEquipment.SetActive(false);
    }

    void UpdateIconPosition()
    {
        // Shown in every game mode except PlayWithFriends.
        btnEquipment.SetActive(GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.PlayWithFriends);
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnEquipment)
        {
            ShopUI.Instance.OpenEquipmentShop(PanelShopBall.Tap.Ball);
        }
    }

}
