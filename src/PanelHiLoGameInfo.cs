/*
 * Closes this guide panel by deactivating itself when its close button is clicked.
 */
using UnityEngine;

public class PanelHiLoGameInfo : MonoBehaviourObject {
	public GameObject btnClose;

	private void Awake() {
		UIEventListener.Get(btnClose).onClick		= OnClickFunction;
	}

	private void OnClickFunction(GameObject go) {
		if(go == btnClose) {
			SetActive(false);
		}
	}
}
