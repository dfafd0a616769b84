/*
 * Shows the reward from a question box during a game. Play turns on only the UI group that matches
 * the box type, fills in its amount label and plays its in-animation. For cash, chip, ticket and
 * in-game item boxes, a coroutine waits for the animation to end and then hides the panel with
 * StopNow. A tilt-reverse box instead stays up until Stop plays its out-animation, which then
 * hides the panel the same way.
 */
using UnityEngine;
using System.Collections;

public class PanelGameTopBonus : MonoBehaviourObject {
    #region public property
    // 캐쉬 관련 UI
    public GameObject       cashObject;
    public UILabel          labelCash;
    public Animation        cashAnim;
    public string           cashInAnimName;
    
    // 칩 관련 UI
    public GameObject       chipObject;
    public UILabel          labelChip;
    public Animation        chipAnim;
    public string           chipInAnimName;
    
    // 티켓 관련 UI
    public GameObject       ticketObject;
    public UILabel          labelTicket;
    public Animation        ticketAnim;
    public string           ticketInAnimName;
    
    // 인게임 아이템 관련 UI
    public GameObject       ingameitemObject;
    public GameObject       sizeUpItemObject;
    public UILabel          labelIngameItem;
    public Animation        ingameitemAnim;
    public string           ingameitemInAnimName;
    
    // 틸트 리버스 관련 UI
    public GameObject       tiltReverseObject;
    public Animation        tiltReverseAnim;
    public string           tiltReverseInAnimName;
    public string           tiltReverseOutAnimName;
    #endregion
    
    #region private property
    /// <summary>
    /// Last info passed to Play. StopNow does not clear it, so Stop keeps acting on the last box
    /// type.
    /// </summary>
    private QuestionBoxInfo     m_questionBoxInfo = null;
    #endregion
    
    #region unity event function
    void OnDisable() {
        // Stops any AnimationWaitAndStop still waiting, so it cannot hide the panel after the
        // panel is shown again.
        StopAllCoroutines();
    }
    #endregion
    
    #region public function
    // 플레이
    public void Play(QuestionBoxInfo info) {
        m_questionBoxInfo = info;
        
        // UI 세팅
        cashObject.SetActive(info.type == CommonDefine.QuestionBoxType.Cash);
        chipObject.SetActive(info.type == CommonDefine.QuestionBoxType.Chip);
        ticketObject.SetActive(info.type == CommonDefine.QuestionBoxType.Ticket);
        ingameitemObject.SetActive(info.type == CommonDefine.QuestionBoxType.InGameItem);
        tiltReverseObject.SetActive(info.type == CommonDefine.QuestionBoxType.TiltReverse);
        
        // 자식 객체 세팅
        SetActive(true);
        
        // Every type but TiltReverse hides the panel once its in-animation ends; a type not listed
        // shows no group and plays nothing, leaving the panel shown.
        switch (info.type) {
        case CommonDefine.QuestionBoxType.Cash:
            labelCash.text = Localization.instance.Get("GameTop_Bonus_Amount", info.amount);
            PlayAnimationAndStop(cashAnim, cashInAnimName);
            break;
        case CommonDefine.QuestionBoxType.Chip:
            labelChip.text = Localization.instance.Get("GameTop_Bonus_Amount", info.amount);
            PlayAnimationAndStop(chipAnim, chipInAnimName);
            break;
        case CommonDefine.QuestionBoxType.Ticket:
            labelTicket.text = Localization.instance.Get("GameTop_Bonus_Amount", info.amount);
            PlayAnimationAndStop(ticketAnim, ticketInAnimName);
            break;
        case CommonDefine.QuestionBoxType.InGameItem:
            labelIngameItem.text = Localization.instance.Get("GameTop_Bonus_Amount", info.amount);
            sizeUpItemObject.SetActive(info.itemId == 4);
            PlayAnimationAndStop(ingameitemAnim, ingameitemInAnimName);
            break;
        case CommonDefine.QuestionBoxType.TiltReverse:
            // 틸트 리버스는 중지 조건이 다르기 때문에 따로 처리한다.
            PlayAnimation(tiltReverseAnim, tiltReverseInAnimName);
            break;
        }
    }
    
    // 멈추기
    public void Stop() {
        // If no box was ever played, the panel hides at once; for TiltReverse the out-animation
        // plays and the panel hides when it ends. Other types hide themselves, so Stop does
        // nothing for them.
        if (m_questionBoxInfo == null) {
            StopNow();
        }
        else if (m_questionBoxInfo.type == CommonDefine.QuestionBoxType.TiltReverse) {
            PlayAnimationAndStop(tiltReverseAnim, tiltReverseOutAnimName);
        }
    }
    
    /// 멈추기
    public void StopNow() {
        SetActive(false);
    }   
    #endregion
    
    #region private function
    // 애니메이션 재생하고 멈추기
    private void PlayAnimationAndStop(Animation anim, string name) {
        // Each call starts its own wait; the panel hides as soon as the animation it watches
        // stops.
        PlayAnimation(anim, name);
        
        StartCoroutine(AnimationWaitAndStop(anim));
    }
    
    // 애니메이션 재생
    private void PlayAnimation(Animation anim, string name) {
        anim.Play(name);
    }
    
    // 애니메이션을 기다려서 멈춘다
    private IEnumerator AnimationWaitAndStop(Animation anim) {
        while (true) {
            // Checked before the first yield, so an animation that is not playing at the call
            // hides the panel in the same frame; otherwise the check repeats once per frame.
            if (!anim.isPlaying) {
                break;
            }
            
            yield return 0;
        }
        
        StopNow();
    }
    #endregion
}
