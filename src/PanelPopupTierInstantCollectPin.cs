/*
 * Fills the pin view of the instant-collect popup: name, spec text, full icon and a lock marker
 * per piece.
 */
using UnityEngine;

public class PanelPopupTierInstantCollectPin : MonoBehaviourObject
{
    public UILabel labelSetName;
    public UILabel labelSpec;
    public UITexture texPin;
    public GameObject[] spriteUnlocks;

    public void Play(CollectEquipmentInfo info)
    {
        labelSetName.text = info.Name;
        labelSpec.text = Localization.instance.Get("PanelPopupTierPieceGet_Spec", info.Description);
        texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(info.assetId));

        // A lock sprite is active for each piece whose flag is anything other than 1.
        // spriteUnlocks needs at least as many entries as arrCollectPiece.
        for (int i = 0; i < info.arrCollectPiece.Length; i++)
        {
            spriteUnlocks[i].SetActive((info.arrCollectPiece[i] == 1) == false);
        }
    }
}
