/*
 * Top bar for a two-sided bowling game, built on PanelGameTopBase. OnPlayGame binds the local and
 * rival player panels, the chip label and the bonus effect. InitTutorial then sets which item
 * buttons m_canUseItem allows, and the base PlayRound reads those flags each round before calling
 * OnPlayRound, which advances the turn display and runs the per-frame tutorial. For new installs,
 * the tutorial steps and click hooks depend on AccountManager.Instance.AllGamePlayCount, so items
 * and hints are unlocked step by step over the first games.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelGameTop:PanelGameTopBase {
	//-----------------------------------------------------
	// public property
    public GameObject					m_ObjTutorialHand;
    public UILabel						labelChip;
    public UILabel						m_LabelSkillInfo;  
    public GameObject					bonusChipEffectObject;
    public GameObject                   m_ObjSkillInfo;      
    public PanelGameTopPlayer			panelGameTopPlayerMy;
    public PanelGameTopPlayer			panelGameTopPlayerRival;
    public PanelGameTopTutorial			panelGameTopTutorial;  
    public PanelGameTopMission			panelGameTopMission;
    public UISprite[]					ImageSkillIcon = new UISprite[2];
    public GameObject[]                 m_ObjSkillPos = new GameObject[2];
    //-----------------------------------------------------
    // private property
    private string[]                    m_strSkillDesc = new string[2];
    
    //--------------------------------------------------------
    // private function
	private void UpdatePlayer() {
		// Called from OnPlayRound on every round, for both panels, whichever player's turn it is.
		panelGameTopPlayerMy.ChangeTurn();
		panelGameTopPlayerRival.ChangeTurn();
	}
    
    // 칩 텍스트 반환
    private string GetChipText() {
        // Formats the current game's win chips with CommonDefine.NumberToString, then trims the
        // decimal part to one digit while keeping the string's final character.
        long    chip    = BowlingGameSystem.Instance.CurrentGameWinChip;
        string  str     = CommonDefine.NumberToString(chip);
        int     index   = str.IndexOf('.');
        
        // 칩인 경우 소수점 첫째까지만  보여준다.
        if (index != -1) {
            // Counts the characters after the first decimal digit, the last one included: for
            // "12.345K", a length of 7 and an index of 2 give 3.
            int     deleteLength    = str.Length - index - 2;
            
            if (deleteLength > 1) {
                // Removes deleteLength - 1 characters right after the first decimal digit, so the
                // last character survives: "12.345K" becomes "12.3K". When deleteLength is 1 or
                // less, as for "1.2K", nothing is removed.
                str = str.Remove(index + 2, deleteLength - 1);
            }
        }
        
        return str;
    }

    //---------------------------------------------------------
    // onpver function
    protected override void OnPlayGame() {	
		BowlingPlayer[] playerList = BowlingPlayerManager.Instance.AllPlayers;
		for(int i = 0; i < playerList.Length; i ++) {
			// The local player goes to panelGameTopPlayerMy and any other player to
			// panelGameTopPlayerRival; the skill icons are hidden only when a non-local player is
			// found.
			if(playerList[i].IsMine) {
				panelGameTopPlayerMy.Play(playerList[i]);
            }
			else {
                for(int j=0;j< 2;j++) {
                    ImageSkillIcon[j].gameObject.SetActive(false);
				}
                panelGameTopPlayerRival.Play(playerList[i]);
            }
		}
        
        labelChip.text              = GetChipText();
        bonusChipEffectObject.SetActive(BowlingGameSystem.Instance.HasCurrentGameBonus);
       // The change-ball button starts each game hidden.
       btnChangeBall.SetActive(false);

        // 튜트리얼 로딩
        InitTutorial();
    }
    
    /// <summary>
    /// Stops both player panels; the base StopGame has already stopped the item buttons before
    /// calling this.
    /// </summary>
    protected override void OnStopGame() {
        panelGameTopPlayerMy.Stop();
        panelGameTopPlayerRival.Stop();
    }
    
    /// <summary>
    /// Called by the base PlayRound after it has shown or hidden the item buttons from
    /// m_canUseItem. Flag changes made here therefore take effect from the next round, unless a
    /// button is switched on directly.
    /// </summary>
    protected override void OnPlayRound() {
        // 턴 업데이트
        UpdatePlayer();
        
        // 튜트리얼
        OnPlayRoundTutorial(BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame);
    }
    
    #region 튜트리얼
    // 튜토리얼 탭
    private void OnClickTutoria(GameObject go) {
        // Tutorial hints are dismissed only during the local player's turn.
        if (!BowlingPlayerManager.Instance.CurrentPlayer.IsMine) {
            return;
        }
        // Each tapped button dismisses the hint of its own type, so the hint closes when the
        // player uses the element it points at.
        if (go == panelGameTopPlayerMy.btnProfile) {
            panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.MyProfile);
        }
        else if (go == panelGameTopPlayerRival.btnProfile) {
            panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.RivalProfile);
        }
        else if (go == btnChangeBall) {
            panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.Equipment);
        }
        else {
            // Item buttons are matched by btnUse. Only SizeUp and NoGutter items dismiss a hint,
            // and the loop stops at the first matching button.
            for (int i = 0; i < panelGameTopItemBtn.Length; i++) {
                if (go == panelGameTopItemBtn[i].btnUse) {
                    if (panelGameTopItemBtn[i].itemType == CommonDefine.InGameItem.SizeUp) {
                        panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.SizeUp);
                    }
                    else if (panelGameTopItemBtn[i].itemType == CommonDefine.InGameItem.NoGutter) {
                        panelGameTopTutorial.OffTutorial(PanelGameTopTutorial.Type.NoGutter);
                    }
                    break;
                }
            }
        }
    }
    
    // 볼을 굴리면
    protected override void OnRollBall() {
        // Rolling hides the aiming hand and stops any hint that is showing.
        m_ObjTutorialHand.SetActive(false);
        panelGameTopTutorial.Stop();
    }
    
    protected void OnDisable() {
        // 튜토리얼용 버튼 이벤트 제거
        if (AccountManager.Instance.IsNewInstaller) {
            // Removal goes through the same AllGamePlayCount check as adding, so handlers are
            // removed only in the games where they were added.
            SetTutorialBtn(false);
        }
    }
    
    // 버튼 탭 셋팅
    private void SetTutorialBtn(bool bAdd) {
        // Tutorial click handlers are hooked only for the first two games; from the third game on,
        // this returns without touching any handler.
        if (AccountManager.Instance.AllGamePlayCount > 2) {
            return;
        }
        
        if (bAdd) {
            // Using += keeps the base OnClickFunction handler from Awake, so a tap still opens the
            // change-ball popup as well as dismissing the hint.
            UIEventListener.Get(btnChangeBall).onClick					+= OnClickTutoria;
            UIEventListener.Get(panelGameTopPlayerRival.btnProfile).onClick	+= OnClickTutoria;
            UIEventListener.Get(panelGameTopPlayerMy.btnProfile).onClick	+= OnClickTutoria;
            UIEventListener.Get(btnChangeBall).onClick					+= OnClickTutoria;
                        
            for (int i = 0; i < panelGameTopItemBtn.Length; i++) {
                UIEventListener.Get(panelGameTopItemBtn[i].btnUse).onClick	+= OnClickTutoria;
            }
        }
        else {
            UIEventListener.Get(btnChangeBall).onClick					-= OnClickTutoria;
            UIEventListener.Get(panelGameTopPlayerRival.btnProfile).onClick	-= OnClickTutoria;
            UIEventListener.Get(panelGameTopPlayerMy.btnProfile).onClick	-= OnClickTutoria;
            UIEventListener.Get(btnChangeBall).onClick					-= OnClickTutoria;
            
            for (int i = 0; i < panelGameTopItemBtn.Length; i++) {
                UIEventListener.Get(panelGameTopItemBtn[i].btnUse).onClick	-= OnClickTutoria;
            }      
        }
    }
    
    // 초기화
    private void InitTutorial() {
        // Runs from OnPlayGame before the first PlayRound, so the m_canUseItem flags set here
        // decide which item buttons the base shows in round one.
        m_ObjTutorialHand.SetActive(false);
        panelGameTopMission.Play();
        
        // For a new install the branch depends on AllGamePlayCount. Games 1 and 2 disable all
        // three listed items and hide the change-ball button. Game 3 and later enable SizeUp, with
        // Nogutter following ShardConfigInfo.Instance.CanUseNogutterInMulti. OmTutorial gets the
        // count only for games 1 to 4.
        if (AccountManager.Instance.IsNewInstaller == true) {
            panelGameTopTutorial.Init();
            SetTutorialBtn(true);
            
            if (AccountManager.Instance.AllGamePlayCount == 1) {
                btnChangeBall.SetActive(false);
                
                m_canUseItem[(int)GameItemType.SizeUp]      = false;
                m_canUseItem[(int)GameItemType.Nogutter]    = false;
                m_canUseItem[(int)GameItemType.Rewind]      = false;

                AdJustManager.Instance.OmTutorial(AccountManager.Instance.AllGamePlayCount);
            }
            else if (AccountManager.Instance.AllGamePlayCount == 2) {
                btnChangeBall.SetActive(false);
                
                m_canUseItem[(int)GameItemType.SizeUp]      = false;
                m_canUseItem[(int)GameItemType.Nogutter]    = false;
                m_canUseItem[(int)GameItemType.Rewind]      = false;
                		
                // Game 2 opens with the profile hint, passing 0 as the time argument where
                // PlayTutorialEffect would pass a clip length.
                panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.MyProfile, 0);

                AdJustManager.Instance.OmTutorial(AccountManager.Instance.AllGamePlayCount);
            }
            else if (AccountManager.Instance.AllGamePlayCount == 3) {
                m_canUseItem[(int)GameItemType.SizeUp]      = true;
                m_canUseItem[(int)GameItemType.Nogutter]    = ShardConfigInfo.Instance.CanUseNogutterInMulti;
                m_canUseItem[(int)GameItemType.Rewind]      = false;
                
                AdJustManager.Instance.OmTutorial(AccountManager.Instance.AllGamePlayCount);
            }
            else if (AccountManager.Instance.AllGamePlayCount >= 4) {
                if (AccountManager.Instance.AllGamePlayCount == 4) {
                    AdJustManager.Instance.OmTutorial(AccountManager.Instance.AllGamePlayCount);
                }
                
                m_canUseItem[(int)GameItemType.SizeUp]      = true;
                m_canUseItem[(int)GameItemType.Nogutter]    = ShardConfigInfo.Instance.CanUseNogutterInMulti;
                m_canUseItem[(int)GameItemType.Rewind]      = false;
            }
        }
        else {
            // Returning players get the same flags as tutorial games from the third on, without
            // the OmTutorial call; Rewind is set false in every branch of this method.
            m_canUseItem[(int)GameItemType.SizeUp]      = true;
            m_canUseItem[(int)GameItemType.Nogutter]    = ShardConfigInfo.Instance.CanUseNogutterInMulti;
            m_canUseItem[(int)GameItemType.Rewind]      = false;           
        }
    }
    
    // 튜토리얼 셋팅
    private void PlayTutorialEffect(GameObject pObj, PanelGameTopTutorial.Type eType, string strAniName) {
        // The animation plays only in round 0 of the current player's board. fPlayTime is then the
        // length of the clip strAniName, otherwise 0, and that value is handed to SetTutorial.
        float fPlayTime = 0;
        
        if (BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.CurrentRound == 0) {
            Animation ani = pObj.GetComponent<Animation>();
            ani.Play();
            fPlayTime = ani.GetClip(strAniName).length;
        }
        
        panelGameTopTutorial.SetTutorial(eType, fPlayTime);
    }
    
    // 각 턴별 튜토리얼
    private void OnPlayRoundTutorial(int nCurrentFrame) {
        // Every round first clears the hand and any hint, so only the current round's step stays
        // visible.
        m_ObjTutorialHand.SetActive(false);
        panelGameTopTutorial.Stop();
        
        // 튜토리얼
        if (AccountManager.Instance.IsNewInstaller == true) {
            if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine) {
                // 볼 방향 손가락
                if (AccountManager.Instance.AllGamePlayCount <= 5) {
                    // The aiming hand shows in frames up to 3 of the first five games; in frame 4
                    // of game 2, for example, it stays hidden.
                    m_ObjTutorialHand.SetActive((nCurrentFrame <= 3));
                }
                
                if (AccountManager.Instance.AllGamePlayCount == 1) {
                    btnChangeBall.SetActive(false);
                }
                else if (AccountManager.Instance.AllGamePlayCount == 2) {
                    // Game 2 runs a scripted sequence on the local player's turns: frame 1 shows
                    // the profile hint, frame 3 the SizeUp button with its animation, frame 4 the
                    // NoGutter hint with both items unlocked, and frame 5 the rival profile hint.
                    if (nCurrentFrame == 1) {
                        btnChangeBall.SetActive(false);
                        panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.MyProfile, 0);
                    }
                    else if (nCurrentFrame == 2) {
                    }
                    else if (nCurrentFrame == 3) {
                        // The button is forced on here because m_canUseItem for SizeUp is still
                        // false in game 2, so the base PlayRound has just hidden it.
                        panelGameTopItemBtn[(int)GameItemType.SizeUp].SetActive(true);
                        panelGameTopItemBtn[(int)GameItemType.SizeUp].Play();
                        
                        PlayTutorialEffect(panelGameTopItemBtn[(int)GameItemType.SizeUp].gameObject, PanelGameTopTutorial.Type.SizeUp, "ItemTutorial01");
                    }
                    else if (nCurrentFrame == 4) {
                        panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.NoGutter, 0);
                        panelGameTopItemBtn[(int)GameItemType.SizeUp].SetActive(true);
                        panelGameTopItemBtn[(int)GameItemType.SizeUp].Play();
                        
                        // Setting the flags makes the base PlayRound keep both buttons shown in
                        // the remaining rounds of this game.
                        m_canUseItem[(int)GameItemType.SizeUp]      = true;
                        m_canUseItem[(int)GameItemType.Nogutter]    = true;
                        
                        panelGameTopItemBtn[(int)GameItemType.Nogutter].SetActive(true);
                        panelGameTopItemBtn[(int)GameItemType.Nogutter].Play();
                        PlayTutorialEffect(panelGameTopItemBtn[(int)GameItemType.Nogutter].gameObject, PanelGameTopTutorial.Type.NoGutter, "ItemTutorial01");
                    }
                    else if (nCurrentFrame == 5) {
                        panelGameTopTutorial.SetTutorial(PanelGameTopTutorial.Type.RivalProfile, 0);
                    }
                }
            }
            else {
                // 상대방 턴
                if (AccountManager.Instance.AllGamePlayCount == 1) {
                    // On the rival's turn, the change-ball button is kept hidden throughout game
                    // 1, and in game 2 only in frame 1.
                    btnChangeBall.SetActive(false);
                }
                else if (AccountManager.Instance.AllGamePlayCount == 2) {
                    if (nCurrentFrame == 1) {
                        btnChangeBall.SetActive(false);
                    }
                }
            }
        }
    }    
    #endregion
}
