/*
 * Shows one reward with its count, as an atlas sprite for currency, ticket, stamina and two item
 * types, and as a downloaded texture for balls.
 */
using System;
using UnityEngine;
using MelmeRen;

public class PanelSingleRewardBox : MonoBehaviour 
{
	public UILabel	m_LBCount;
	
	public UISprite	m_SPItem;
	
	public UITexture	m_TextItem;

	
	/// <summary>
	/// Both overloads map their reward onto type, count and item ID; note that this one passes
	/// Value before Key.
	/// </summary>
	public void SetInfo(CReward pWeeklyRewardInfo)
	{
		SetReward(pWeeklyRewardInfo.Type, pWeeklyRewardInfo.Value, pWeeklyRewardInfo.Key);
	}
	
	public void SetInfo(WeeklyRewardInfo pWeeklyRewardInfo)
	{
		SetReward(pWeeklyRewardInfo.eRewardType, pWeeklyRewardInfo.nRewardValue, pWeeklyRewardInfo.nRewardItemID);
	}
	
	private void SetSprite(string strSpriteName)
	{
		m_SPItem.gameObject.SetActive(true);
		
		// The texture widget is optional, so every use of it is null-checked.
		if(null != m_TextItem)
		{
			m_TextItem.gameObject.SetActive(false);	
		}
		
		m_SPItem.spriteName = strSpriteName;
		m_SPItem.MakePixelPerfect();
	}
	
	private void SetTexture(RewardType eType, int nID)
	{
		m_SPItem.gameObject.SetActive(false);
		
		if(null != m_TextItem)
		{
			m_TextItem.gameObject.SetActive(true);	
			
			// Only balls load a texture; any other type that reaches here shows the texture widget
			// with whatever texture it already held.
			if(eType == RewardType.Ball)
			{
				BallInfo pBallInfo 	= EquipmentInfoManager.Instance.GetBallInfo(nID);
				// The ball icon is looked up by the ball's asset ID through the asset bundle name.
				m_TextItem.mainTexture 	= DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(pBallInfo.assetId));
			}
		}
	}
	
	private void SetReward(RewardType eType, int nValue, int nID)
	{
		// The count label is set first, for every type, even when no icon branch matches.
		m_LBCount.text = Localization.instance.Get("PanelSingleRewardBox_Count", nValue);
		
		if(eType == RewardType.Chip)
		{
			SetSprite("Chip");
		}
		else if(eType == RewardType.Ticket)
		{
			SetSprite("AchievementTicket");
		}
		else if(eType == RewardType.Cash)
		{
			SetSprite("CashBig");
		}
		else if(eType == RewardType.Item)
		{
			// Only these two item IDs change the icon; for other item IDs the icon widgets keep
			// their previous state.
			if(nID == (int)EquipmentInfoManager.ItemId.SizeUp)
			{
				SetSprite("IconSizeUp");
			}
			else if(nID == (int)EquipmentInfoManager.ItemId.GutterShield)
			{
				SetSprite("IconGutterShield");
			}
		}
		else if(eType == RewardType.Diamond)
		{
			SetSprite("DiamondIcon");
		}
		else if(eType == RewardType.Stamina)
		{
			SetSprite("HeartIcon");
		}
		else
		{
			SetTexture(eType, nID);
		}
	}
}
