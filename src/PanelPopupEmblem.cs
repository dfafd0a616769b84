/*
 * Plays the emblem transition animation, switches the main menu state halfway through it, then
 * hides itself when the clip ends.
 */
using UnityEngine;

public class PanelPopupEmblem : MonoBehaviour 
{
    private const string strAniToStage = "Emblem";
    private const string strAniToMain = "EmblemBack";
    public Animation m_AniEmblem;
    public AudioClip ShowAudioClip = null;

    private PhaseMainmenu.State m_MoveState = PhaseMainmenu.State.Menu;

	void Start ()
    {
	    
	}
	
	void Update () 
    {
	
	}
    public void OnIn(PhaseMainmenu.State _MoveState)
    {
        AudioManager.Instance.PlayAudioClip(ShowAudioClip, AudioType.Effect);

        m_MoveState = _MoveState;

        // States other than StageSelect and Menu fall back to the stage clip, and ChangeAni then
        // changes nothing.
        string strAni = strAniToStage;
        if (m_MoveState == PhaseMainmenu.State.StageSelect)
        {
            strAni = strAniToStage;
        }
        else if (m_MoveState == PhaseMainmenu.State.Menu)
        {
            strAni = strAniToMain;
        }

        gameObject.SetActive(true);        
        float fAniLength = m_AniEmblem.GetClip(strAni).length;
        m_AniEmblem.Stop();
        m_AniEmblem.Play(strAni);
        // Pending calls are cancelled first so a repeated OnIn restarts both timers; a 2 second
        // clip changes state at 1 second and hides at 2 seconds.
        if (IsInvoking("ChangeAni"))
        {
            CancelInvoke("ChangeAni");
        }
        Invoke("ChangeAni", fAniLength / 2.0f);
        if (IsInvoking("EndAni"))
        {
            CancelInvoke("EndAni");
        }
        Invoke("EndAni", fAniLength);
    }
    void ChangeAni()
    {
        if (m_MoveState == PhaseMainmenu.State.StageSelect)
        {
            // The game mode is set before entering stage select.
            GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OneOnOne);
            PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
        }
        else if (m_MoveState == PhaseMainmenu.State.Menu)
        {
            PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
        }
    }
    void EndAni()
    {
        gameObject.SetActive(false);
    }
}
