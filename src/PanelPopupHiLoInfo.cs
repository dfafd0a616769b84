/*
 * Closes this info panel by deactivating it when its close button is clicked.
 */
using UnityEngine;

public class PanelPopupHiLoInfo : MonoBehaviourObject {
	public GameObject btnClose = null;
	
	void Awake() {
		UIEventListener.Get(btnClose).onClick = OnClickFunction;
	}
	
	void OnClickFunction(GameObject go) {
		if (btnClose == go) {
			SetActive(false);
		}
	}
}
