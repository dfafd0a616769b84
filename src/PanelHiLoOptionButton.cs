/*
 * Shows one chip tier as a checkbox whose labels give that tier's entry fee and its reward at slot
 * value 16, both looked up from HighLowManager. IsCheck exposes the checkbox state to
 * PanelHiLoOption.
 */
using UnityEngine;

public class PanelHiLoOptionButton : MonoBehaviour {
	public UICheckbox checkbox;

	public UILabel labelSelectChips;
	public UILabel labelSelectMaxChips;

	public void Play(bool isCheck, CommonDefine.HiLoChipsType chipsType) {
		checkbox.isChecked = isCheck;

		int iChipsType = (int)chipsType;
		int iMaxSlotValue = 16;
		int iMaxRewardValue = HighLowManager.Instance.GetrewardChip(iChipsType, iMaxSlotValue);
		int iMaxEntryFee = HighLowManager.Instance.GetentryFee(chipsType);

		// 엔트리 정보 예) 50
		labelSelectChips.text = string.Format("{0:n0}", iMaxEntryFee);
		// 최대 리워드정보  예) +32
		labelSelectMaxChips.text = Localization.instance.Get("PanelHiLo_LabelChip", iMaxRewardValue);
	}

	public bool IsCheck {
		get {
			return checkbox.isChecked;
		}
	}
}
