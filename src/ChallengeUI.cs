/*
 * Opens and closes the challenge-accept popup together with the cash/chip panel and a stage
 * header, and tracks whether it is open. The header shows the stage received through
 * PlayWithFriendManager. All panels come from PrefabManager.
 */
using UnityEngine;

//===============================================================================
//	도전 수락 UI 관리 스크립트
//===============================================================================
public class ChallengeUI : MonoBehaviour {
    //===============================================================================
    //	인스턴스
    //===============================================================================
    static ChallengeUI	s_instance;
    public static ChallengeUI Instance
    {
        get
        {
            return s_instance;
        }
    }

	public PanelChallengeAccept panelChallengeAccept {
		get {
			return PrefabManager.Instance.panelChallengeAccept;
		}
	}
	
	public PanelCachChip panelCashChip {
        get {
            return PrefabManager.Instance.panelCashChip;
        }
    }
	
	public PanelStageTop panelStageTop {
        get {
            return PrefabManager.Instance.panelStageTop;
        }
    }

	bool bIsOpend = false;

	void Awake(){
		s_instance	= this;
	}
	
	public void Open() {
        // The stage ID is set before the popup plays, so the header shows the right stage as soon
        // as it appears.
        panelStageTop.SetStageId(PlayWithFriendManager.Instance.ReceiveStageID);
        UIPopupPanelManager.PlayPopup(panelChallengeAccept, panelCashChip, panelStageTop);
		bIsOpend	= true;
	}
	
	public void Close() {
		// IsOpen turns false before the three panels' Out calls run.
		bIsOpend	= false;
		panelChallengeAccept.Out();
        panelCashChip.Out();
		panelStageTop.Out();
	}
	
	public bool IsOpen {
		get {
			return bIsOpend;
		}
	}
}
