/*
 * Shows only the number object for the given pin-fall count, then plays the panel's In transition.
 * A count past the array's end or a null entry at that index leaves everything unchanged.
 */
using UnityEngine;

public class PanelHitPinNumber : UIPopupPanel {

	// 핀을 맞추었을 시 등장하는 숫자데이터
	public GameObject[]	pinNumber;			

	// 핀의 카운트 표시
	public void Play(int pinFallCount) {

		if(pinFallCount >= pinNumber.Length){
			return ;
		}

		if(pinNumber[pinFallCount] == null) {
			return ;
		}

		for(int i = 0, iCount = pinNumber.Length; i < iCount; i++) {

			if(pinNumber[i] == null) {
				continue;
			}

			pinNumber[i].SetActive(i == pinFallCount);
		}

		In();
	}
}
