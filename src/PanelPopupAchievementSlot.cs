/*
 * Fills one achievement row. It starts the icon download and puts the title and description in a
 * large or small label, depending on rendered width. It then shows either a progress gauge with
 * the pending reward, or a clear mark. Play is the entry point, and it also renames the GameObject
 * from the achievement's sort value so the owning grid can sort rows.
 */
using UnityEngine;

using GALNEVEX;

public class PanelPopupAchievementSlot : MonoBehaviour
{
	//----- field -----
	
	//const
	private const int LabelMaxWidth = 290;
	
	//public
	public UITexture texIcon;
	public UILabel labelTitleLarge;
	public UILabel labelTitleSmall;
	public UILabel labelDescriptionLarge;
	public UILabel labelDescriptionSmall;
	public GameObject clearIcon;
	public UISprite spriteGauge;
	public UISprite spriteGaugeBg;
	public UILabel labelProgressInfo;
	public GameObject goBallReward;
	public UITexture texBallReward;
	public GameObject goItemReward;
	public UISprite spriteItemRewardIcon;
	public UILabel labelItemRewardInfo;
	public GameObject goItemRewardBack;
	
	//private
	
	//----- property -----
	
	//----- method -----
	#region PUBLIC
	public void Play(AchievementInfo info)
	{
		texIcon.gameObject.SetActive(false);
		WWWManager.Instance.LoadWWWAsync(info.iconUrl, true, false, OnIconTextureCallback);
		
		UpdateTitleLabel(info.title);
		UpdateDescriptionLabel(info.description);
		UpdateProgress(info);
		
		// The grid compares the names as strings, so "-001" to "-014" keep the pages' ascending
		// sort order.
		this.name = string.Format("{0:000}", -info.sort);
	}
	#endregion
	
	#region PRIVATE
	void UpdateTitleLabel(string title)
	{
		labelTitleLarge.gameObject.SetActive(true);
		labelTitleSmall.gameObject.SetActive(false);
		
		labelTitleLarge.text = title;
		
		// Rendered width is relative size times scale. A relative width of 40 at scale 8 gives
		// 320, which is over 290, so the small label takes the text.
		float width = (labelTitleLarge.relativeSize.x * labelTitleLarge.transform.localScale.x);
		if(width > LabelMaxWidth)
		{
			labelTitleLarge.gameObject.SetActive(false);
			labelTitleSmall.gameObject.SetActive(true);
			labelTitleSmall.text = title;
		}
	}
	
	void UpdateDescriptionLabel(string description)
	{
		labelDescriptionLarge.gameObject.SetActive(true);
		labelDescriptionSmall.gameObject.SetActive(false);
		
		labelDescriptionLarge.text = description;
		
		// Same width test as the title, applied to the description.
		float width = (labelDescriptionLarge.relativeSize.x * labelDescriptionLarge.transform.localScale.x);
		if(width > LabelMaxWidth)
		{
			labelDescriptionLarge.gameObject.SetActive(false);
			labelDescriptionSmall.gameObject.SetActive(true);
			labelDescriptionSmall.text = description;
		}
	}
	
	void UpdateProgress(AchievementInfo info)
	{
		bool isClear = AchievementManager.Instance.IsClear(info.id);
		
		// Cleared achievements hide the gauge, its background and the progress text, and show the
		// clear icon instead.
		spriteGauge.gameObject.SetActive(!isClear);
		spriteGaugeBg.gameObject.SetActive(!isClear);
		labelProgressInfo.gameObject.SetActive(!isClear);
		clearIcon.SetActive(isClear);
		
		goBallReward.SetActive(info.canRecvReward && !isClear && info.rewardType == CommonDefine.RewardCostType.Ball);
		// Gold, Chip and Ticket share the item icon, which the switch below fills.
		goItemReward.SetActive(info.canRecvReward && !isClear && (info.rewardType == CommonDefine.RewardCostType.Gold || info.rewardType == CommonDefine.RewardCostType.Chip || info.rewardType == CommonDefine.RewardCostType.Ticket));
		// The reward backing shows whenever a reward exists or the achievement is cleared, even
		// when both reward icons are hidden.
		goItemRewardBack.SetActive(info.canRecvReward || isClear);
		
		if(isClear == false)
		{
			int progress = AchievementManager.Instance.GetCurrentProgress(info.id);
			// Progress-type achievements fill the gauge in proportion: 30 of 120 gives 0.25 and
			// the text 30/120. Other types show an empty gauge and 0/1 until cleared.
			if(info.isProgressType == true)
			{
				spriteGauge.fillAmount = (float)progress / (float)info.targetCount;
				labelProgressInfo.text = string.Format("{0}/{1}", CommonDefine.NumberToString(progress), CommonDefine.NumberToString(info.targetCount));
			}
			else
			{
				spriteGauge.fillAmount = 0.0f;
				labelProgressInfo.text = "0/1";
			}
			
			if(info.canRecvReward == true)
			{
				string rewardText = string.Format("x{0}", CommonDefine.NumberToString(info.rewardAmount));
				switch(info.rewardType)
				{
				case CommonDefine.RewardCostType.Chip:
				case CommonDefine.RewardCostType.Ticket:
				case CommonDefine.RewardCostType.Gold:
					spriteItemRewardIcon.spriteName = info.rewardIconSpriteName;
					labelItemRewardInfo.text = rewardText;
					break;
				case CommonDefine.RewardCostType.ConsumeItem:
					break;
				case CommonDefine.RewardCostType.Ball:
					BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(info.rewardItemId);
					if (ballInfo != null) 
					{
						texBallReward.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
					}
					break;
				}
				
				// Resizes the item icon to its sprite's native size. This runs for every reward
				// type, Ball and ConsumeItem included.
				spriteItemRewardIcon.MakePixelPerfect();
			}
		}
	}
	
	void OnIconTextureCallback(WWWManager.WWWObject wwwObject)
	{
		// The icon stays hidden if the download failed or returned no texture.
		if(texIcon != null && WWWManager.IsSuccessWWWObject(wwwObject) && wwwObject.Texture != null)
		{
			texIcon.gameObject.SetActive(true);
			texIcon.mainTexture = wwwObject.Texture;
		}
	}
	
	#endregion
}
