/*
 * Fills the stage intro popup's three labels each time it opens, using design-data localization
 * keys built from the current stage id, e.g. id 3 gives "RefLabel1_Stage3" through
 * "RefLabel3_Stage3"; closing does nothing.
 */
using UnityEngine;

public class PanelStageIntro : UIPopupPanel {
	public UILabel labelTitle;
	public UILabel labelStage;
	public UILabel labelFrame;
	// ------------------------------------------------------------
	// Private Methods.
	// ------------------------------------------------------------
	protected override void OnIn(bool isFirstCall)
	{
		int stageIndex = StageManager.Instance.CurrentStageInfo.id;
		labelTitle.text = DesignDataLocalization.Instance.Get("RefLabel1_Stage" + stageIndex);
		labelStage.text = DesignDataLocalization.Instance.Get("RefLabel2_Stage" + stageIndex);
		labelFrame.text = DesignDataLocalization.Instance.Get("RefLabel3_Stage" + stageIndex);
	}

	protected override void OnOut()
	{

	}
}
