/*
 * Abstract base for the in-game top bar. The game drives it through PlayGame, PlayRound, RollBall,
 * ProcessedBall and StopGame, and each of these does shared work on the item buttons, the
 * change-ball button or the bonus panel before or after calling the matching hook that subclasses
 * implement. m_canUseItem, indexed by GameItemType, is the state shared with subclasses: they set
 * it, and PlayRound reads it to show or hide each item button on the local player's turn. Item
 * button work is skipped when itemButtonGroup is not assigned.
 */
using UnityEngine;

public abstract class PanelGameTopBase : UIPopupPanel {
	//-----------------------------------------------------
	// public property
    public GameObject					itemButtonGroup;
    public GameObject					btnChangeBall;
    public PanelGameTopItemBtn[]		panelGameTopItemBtn;
    public PanelGameTopBonus            panelGameTopBonus;
    
	//-----------------------------------------------------
	// private property
    protected bool[] m_canUseItem = new bool[(int)GameItemType.MaxNum];

    //--------------------------------------------------------
    // getter, setter
    public PanelPopupChangeBall panelPopupChangeBall {
        // Looked up from PrefabManager on every access rather than stored.
        get {
            return PrefabManager.Instance.panelPopupChangeBall;
        }
    }

    //---------------------------------------------------------
    // unity event function
    void Awake() {
        // Assigned with =, which replaces earlier handlers, so a subclass that adds its own
        // handler with += must do so after Awake.
        UIEventListener.Get(btnChangeBall).onClick		= OnClickFunction;
        
        OnAwake();
    }
    
    //---------------------------------------------------------
    // abstract, virtual function
    public void PlayGame() {
        // The hook runs first; then the bonus panel is hidden at once, so a bonus left over from
        // the previous game does not carry over.
        OnPlayGame();
        
        if (panelGameTopBonus != null) {
            panelGameTopBonus.StopNow();
        }
    }
    public void StopGame() {
        // 튜토리얼 게임일때만 시도
        if (itemButtonGroup != null) {
            foreach (PanelGameTopItemBtn item in panelGameTopItemBtn) {
	            item.Stop();
            }
        }
        
        OnStopGame();
	}
    
	public void PlayRound() {
        // 튜토리얼 게임일때만 시도
        if (itemButtonGroup != null) {
            itemButtonGroup.SetActive(BowlingPlayerManager.Instance.CurrentPlayer.IsMine);
            if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine) {
                // The loop stops at the shorter of the button array and GameItemType.MaxNum, so an
                // array of another length never reads past m_canUseItem; button i is governed by
                // flag i.
                for (int i = 0; i < panelGameTopItemBtn.Length && i < (int)GameItemType.MaxNum; ++i) {
                    if (m_canUseItem[i]) {
	                    panelGameTopItemBtn[i].SetActive(true);
                        panelGameTopItemBtn[i].Play();
                    }
                    else {
	                    panelGameTopItemBtn[i].SetActive(false);
                    }
                }
            }
        }
        
        // The hook runs after the buttons are set, so a subclass can still change their visibility
        // for this round.
        OnPlayRound();
    }
	public void RollBall() {
        // 튜토리얼 게임일때만 시도
        if (itemButtonGroup != null) {
    		foreach (PanelGameTopItemBtn item in panelGameTopItemBtn) {
    			item.RollBall();
    		}
        }
        
        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine) {
            // The change-ball button is hidden only when the local player rolls.
            btnChangeBall.SetActive(false);
		}

        OnRollBall();
	}
	
	public void ProcessedBall() {
        // 튜토리얼 게임일때만 시도
        if (itemButtonGroup != null) {
            // After the ball is processed, the whole item group is hidden until the next PlayRound
            // decides again.
            itemButtonGroup.SetActive(false);
        }
	}
	
	public void PlayItem(int itemId) {
        // 튜토리얼 게임일때만 시도
        if (itemButtonGroup != null) {
    		foreach (PanelGameTopItemBtn item in panelGameTopItemBtn) {
    			item.PlayItem((CommonDefine.InGameItem)itemId);
    		}
        }
	}
    

	
	// 스킬 게이지를 변경할 비율로 변경.
	public void PlaySkill(BowlingKingCommon.eEffectSkillType eType) {
        // 튜토리얼 게임일때만 시도
        if (itemButtonGroup != null) {
    		foreach (PanelGameTopItemBtn item in panelGameTopItemBtn) {
                item.PlaySkill(eType);
    		}
        }
	}

    #region 퀘스춴 아이템 박스
    public void PlayQuestionBoxItem(QuestionBoxInfo info) {
        if (panelGameTopBonus != null) {
            panelGameTopBonus.Play(info);
        }
    }
    
    public void StopQuestionBoxItem() {
        if (panelGameTopBonus != null) {
            panelGameTopBonus.Stop();
        }
    }
    #endregion
    #region private function
    // 버튼 클릭시
    private void OnClickFunction(GameObject go) {
        if (go == btnChangeBall) {
            // Opens the change-ball popup, then passes every click to OnClickFunc whichever button
            // it was.
            UIPopupPanelManager.PlayPopup(panelPopupChangeBall);
        }
        
        OnClickFunc(go);
    }
    #endregion
    
    #region onver function
    protected abstract void OnPlayGame();
    protected abstract void OnStopGame();
    
    protected virtual void OnAwake() {}
    
    protected virtual void OnPlayRound() {}
    protected virtual void OnRollBall() {}
    
    // 버튼 클릭시
    protected virtual void OnClickFunc(GameObject go) {}
    #endregion
    
    // 게임 아이템 타입
    protected enum GameItemType {
        /// <summary>
        /// These values index m_canUseItem and panelGameTopItemBtn, so reordering them changes
        /// which button each flag controls; MaxNum is the count that sizes m_canUseItem.
        /// </summary>
        SizeUp,
        Nogutter,
        Rewind,
        SplitBall,
        
        MaxNum,
    }
}
