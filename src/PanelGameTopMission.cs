/*
 * Shows the current mission and its next reward in the game's top bar, and keeps the description
 * and clear marks current as progress is reported. Play hides the panel when there is no mission
 * or reward, fills both rows and the reward icon, then registers NotifyMissionProgress with the
 * mission manager as the progress callback. Both paths end in UpdatePanelSize, which widens the
 * background to fit the longest visible description.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelGameTopMission : MonoBehaviourObject
{

	//===========================
	//## 변수 ##
	//===========================
	[System.Serializable]
	public class MissionObject
	{
		/// <summary>
		/// One row: root object, description label, clear badge and strike-through line.
		/// </summary>
		public GameObject gameObject;
		public UILabel labelDescription;
		public GameObject goClear;
		public GameObject spriteClearLine;
	}
	
	/// <summary>
	/// Needs at least two rows: the mission itself and a conditional win row.
	/// </summary>
	public MissionObject[] missions;

	public GameObject goCash;
	public GameObject goChip;
	public GameObject goSizeup;
	public GameObject goTicket;
	public GameObject goDiamond;
	public UILabel labelAmount;

	public UnityEngine.Color colorLabelDefault;
	public UnityEngine.Color colorLabelClear;

	public Transform transSpriteBG;
	public Transform transSpriteBottomBG;

	/// <summary>
	/// Lower bound for the background width, so short descriptions keep a 155-wide panel.
	/// </summary>
	private const int PanelMinPixelWidth = 155;

	//===========================
	//## 함수 ##
	//===========================
	//---------------------------
	public void Play()
	{
		MissionInfo mission = MissionManager.Instance.CurrentMissionInfo;
		MissionRewardInfo reward = MissionManager.Instance.NextRewardInfo();

		if (mission == null || reward == null)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);

		missions[0].gameObject.SetActive(true);
		missions[0].labelDescription.text = mission.GetDescriptionText();
		missions[0].labelDescription.color = colorLabelDefault;
		missions[0].goClear.SetActive(false);
		missions[0].spriteClearLine.SetActive(false);

		// Second row holds a fixed localized text, appears only for missions with winFlag set and
		// is never marked clear here.
		missions[1].gameObject.SetActive(mission.winFlag);
		missions[1].labelDescription.text = DesignDataLocalization.Instance.Get("RefMission_Desc0");
		missions[1].labelDescription.color = colorLabelDefault;
		missions[1].goClear.SetActive(false);
		missions[1].spriteClearLine.SetActive(false);

		// One reward icon is shown when the type is one of these five; any other type shows none.
		goCash.SetActive(reward.rewardType == CommonDefine.RewardCostType.Gold);
		goChip.SetActive(reward.rewardType == CommonDefine.RewardCostType.Chip);
		goSizeup.SetActive(reward.rewardType == CommonDefine.RewardCostType.ConsumeItem);
		goTicket.SetActive(reward.rewardType == CommonDefine.RewardCostType.Ticket);
		goDiamond.SetActive(reward.rewardType == CommonDefine.RewardCostType.Diamond);
		labelAmount.text = Localization.instance.Get("NumberX", reward.amount);
		
		// Assignment replaces any earlier callback rather than adding to it.
		MissionManager.Instance.NotifyProgressDelegate = NotifyMissionProgress;

		UpdatePanelSize();
	}

	//---------------------------
	private void UpdatePanelSize()
	{
		List<float> pixels = new List<float>();
		pixels.Add(PanelMinPixelWidth);
		// Rendered width of a description: relative size times label scale times the global label
		// scale factor.
		pixels.Add(missions[0].labelDescription.relativeSize.x * missions[0].labelDescription.transform.localScale.x * UILabel.ms_scaleFactor);
		if (missions[1].gameObject.activeSelf)
			pixels.Add(missions[1].labelDescription.relativeSize.x * missions[1].labelDescription.transform.localScale.x * UILabel.ms_scaleFactor);

		// e.g. widths 120 and 210 give 210; both backgrounds scale on x only.
		float panelScale = Mathf.Max(pixels.ToArray());
		transSpriteBG.localScale = new Vector3(panelScale, transSpriteBG.localScale.y, transSpriteBG.localScale.z);
		transSpriteBottomBG.localScale = new Vector3(panelScale, transSpriteBottomBG.localScale.y, transSpriteBottomBG.localScale.z);
	}

	//---------------------------
	public void NotifyMissionProgress()
	{
		MissionInfo mission = MissionManager.Instance.CurrentMissionInfo;
		if (mission == null)
			return;
		
		missions[0].labelDescription.text = mission.GetDescriptionText();
		missions[0].labelDescription.color = mission.isClear == true ? colorLabelClear : colorLabelDefault;
		missions[0].goClear.SetActive(mission.isClear);
		missions[0].spriteClearLine.SetActive(mission.isClear);
		if (mission.isClear)
		{
			Vector3 scale = missions[0].spriteClearLine.transform.localScale;
			// Stretch the strike line to the measured text width so it covers just the text.
			scale.x = UILabel.TextWidth(missions[0].labelDescription);
			missions[0].spriteClearLine.transform.localScale = scale;
		}

		UpdatePanelSize();
	}
}
