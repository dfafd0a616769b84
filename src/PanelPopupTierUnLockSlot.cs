/*
 * Fills one unlock slot with an item's name and full icon, picking the asset bundle by whether the
 * item is a pin or a lane. It also renames the object to the padded view id so the parent grid
 * sorts by it.
 */
using UnityEngine;

public class PanelPopupTierUnLockSlot : MonoBehaviourObject {

	public UILabel				labelName;
	public UITexture			texIcon ;

	public void Play( int id ){

		CollectEquipmentInfo info			= EquipmentInfoManager.Instance.GetCollectEquipmentInfo( id );
		CollectEquipmentShopProductInfo productInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(id);
		
		// If either lookup fails, the slot keeps its template contents.
		if (info == null || productInfo == null) {
			
			return;
		}

		labelName.text	= info.Name;

		Texture tex	= null;

		switch( info.type ){

		case CollectEquipmentInfo.Type.Pin:
			
			tex = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(info.assetId));
			
			break;
			
		case CollectEquipmentInfo.Type.Lane:
			
			tex = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(info.assetId));
			
			break;
		}

		// Types other than pin and lane leave tex null, which clears the icon.
		texIcon.mainTexture =  tex ;

		gameObject.name = string.Format("{0:000}", productInfo.viewId);
	}


}
