/*
 * Shows one pay table row: three icon sprites and the prize multiplied by the maximum bonus. For
 * example, a prize of 500 with a maximum bonus of 5 shows 2500.
 */
using UnityEngine;

public class PanelSlotMachinePayTableSlot : MonoBehaviour
{
    public const string iconAnySpriteName = "IconAny";
    
    public UISprite spriteIcon1;
    public UISprite spriteIcon2;
    public UISprite spriteIcon3;

    public UILabel labelChip;

    public void Play(int id)
    {
        int icon1, icon2, icon3;
        SlotMachineInfoManager.Instance.GetIconInfo(id, out icon1, out icon2, out icon3);

        ChangeSprite(spriteIcon1, icon1);
        ChangeSprite(spriteIcon2, icon2);
        ChangeSprite(spriteIcon3, icon3);

        int prize = SlotMachineInfoManager.Instance.GetPrize(id) * SlotMachineInfoManager.Instance.MaxBonus;
        labelChip.text = Localization.instance.Get("Number", prize);
    }

    private void ChangeSprite(UISprite sprite, int icon)
    {
        int id = icon - 1;
        // Icon values of zero or less show the any-icon sprite; all others map to spriteName at
        // icon minus one.
        if( id < 0)
        {
            sprite.spriteName = iconAnySpriteName;
        }
        else
        {
            sprite.spriteName = SlotMachineInfoManager.spriteName[id];
        }
        sprite.MakePixelPerfect();
    }
}
