/*
 * Groups the chip-tier option buttons, each paired with a chips type. Play re-checks the buttons
 * whose type matches the current choice and falls back to Chips1 when nothing is checked.
 * CurrentChipsType reports the first checked button's type, or Invalid.
 */
using UnityEngine;

public class PanelHiLoOption : MonoBehaviourObject {
	[System.Serializable]
	public class ButtonInfo {
		public CommonDefine.HiLoChipsType ChipsType;
		public PanelHiLoOptionButton panelHiLoOptionButton;
	}

	public ButtonInfo[] buttonInfos;

	// 하이로우 버튼 옵션 초기화
	public void Play() {
		// The choice is read once, before any checkbox changes, so the previous selection survives
		// re-initialization.
		CommonDefine.HiLoChipsType chipsType = CurrentChipsType;
		if (chipsType == CommonDefine.HiLoChipsType.Invalid) {
			chipsType = CommonDefine.HiLoChipsType.Chips1;
		}

		foreach(ButtonInfo buttonInfo in buttonInfos) {
			buttonInfo.panelHiLoOptionButton.Play(buttonInfo.ChipsType == chipsType, buttonInfo.ChipsType);
		}
	}

	// 하이로우 버튼 선택 사용 on/off
	public void On() {
		SetActive(true);
	}
	public void Off() {
		SetActive(false);
	}

	//하이로우 버튼 선택 정보..
	public CommonDefine.HiLoChipsType CurrentChipsType {
		get {
			foreach(ButtonInfo buttonInfo in buttonInfos) {
				if (buttonInfo.panelHiLoOptionButton.IsCheck) {
					return buttonInfo.ChipsType;
				}
			}

			return CommonDefine.HiLoChipsType.Invalid;
		}
	}
}
