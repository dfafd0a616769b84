/*
 * Fills the lane congratulation view with the set name, localized spec text built from the
 * description, and the full lane icon taken from the downloaded asset bundle named by the asset
 * id.
 */
using UnityEngine;

public class PanelPopupTierGetCongratulationsLane : MonoBehaviourObject
{
    public UILabel labelSetName;
    public UILabel labelSpec;
    public UITexture texLane;

    public void Play(CollectEquipmentInfo info)
    {
        labelSetName.text = info.Name;
        labelSpec.text = Localization.instance.Get("PanelPopupTierPieceGet_Spec", info.Description);
        texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(info.assetId));
    }
}
