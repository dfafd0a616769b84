/*
 * Announces a newly collected pin or lane piece. Play looks up the current collect equipment and
 * closes the panel if none is found. Otherwise it sets the pin or lane icon from downloaded assets
 * and a localized message with the item's name, then opens the panel.
 */
using UnityEngine;

public class PanelGotapieceT : UIPopupPanel
{
	public UILabel  labelMsg;
	public UITexture texImage;

    public void Play()
    {
        CollectEquipmentInfo info = EquipmentManager.Instance.GetCollectEquipmentInfo(EquipmentManager.Instance.CurrentCollectEquipmentId);
        int unlockSlot = EquipmentManager.Instance.CurrentUnlockSlotNumber;

        if (info == null)
        {
            Out();
            return;
        }

        // Any type other than Pin is shown with the lane icon bundle.
        if (info.type == CollectEquipmentInfo.Type.Pin)
        {
            texImage.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(info.assetId));
		}
		else
		{
            texImage.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(info.assetId));
		}

		labelMsg.text = Localization.instance.Get( "PanelGotapieceT_Msg", info.Name );

		// 패널을 연다
        In();
    }
}
