/*
 * Fills the pin congratulation view with the set name, localized spec text built from the
 * description, and the full pin icon taken from the downloaded asset bundle named by the asset id.
 */
using UnityEngine;

public class PanelPopupTierGetCongratulationsPin : MonoBehaviourObject
{
    public UILabel labelSetName;
    public UILabel labelSpec;
    public UITexture texPin;

    public void Play(CollectEquipmentInfo info)
    {
        labelSetName.text = info.Name;
        labelSpec.text = Localization.instance.Get("PanelPopupTierPieceGet_Spec", info.Description);
        texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(info.assetId));
    }
}
