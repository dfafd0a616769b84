using UnityEngine;

public class PanelRank : UIPopupPanel
{

	public PanelRankInfo panelRankInfo;
	public PanelEquipmentInfo panelEquipmentInfo;

    /// <summary>
    /// Both child panels are started before SetActive(false) hides them, so they fill in their data
    /// but do not show together with this panel.
    /// </summary>
    protected override void OnIn(bool isFirstCall)
    {
		panelRankInfo.Play();
		panelEquipmentInfo.Play();

		//PanelRankInfo와 PanelEquipmentInfo 가 같이 튀어나오는 현상이 발생됨.
		//PanelRank 오픈 시 해당 Panel들 Active 끔
		SetActive(false);
    }

}
