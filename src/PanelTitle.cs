/*
 * Runs the title screen: it shows the version, fills a loading bar while the title phase moves
 * through its states, and switches to a looping animation after the intro. PlayState stores the
 * current state, and the StartProgress coroutine reads it every frame to fill the bar until the
 * state is Connected. OnUpdate starts the loop animation once, after the intro animation has
 * stopped.
 */
using UnityEngine;
using System.Collections;

public class PanelTitle : UIPopupPanel
{
    public UISprite loadingProgress;
    public GameObject loadingObject;

    public UILabel labelText;

    public UILabel labelTextSub;

    public UILabel labelVersion;

    public Animation inloopAnimationObject;

    public string loopAnimation;

    public ParticleSystem[] loopAnimationParticle;
    /// <summary>
    /// Set once the loop starts so OnUpdate does not restart it every frame; cleared again in OnIn.
    /// </summary>
    bool m_isPlayLoopAnimation = false;

    /// <summary>
    /// Written by PlayState and read by StartProgress; the coroutine stops once it reads Connected.
    /// </summary>
    PhaseTitle.State m_state = PhaseTitle.State.None;
    protected override void OnIn(bool isFirstCall)
    {
        PlayVersionText();
        {
            m_isPlayLoopAnimation = false;
            StartCoroutine(StartProgress());
        }
    }

    protected override void OnOut()
    {
       
        inloopAnimationObject.Stop();
    }
    protected override void OnUpdate()
    {
        // All three conditions must hold: the loop has not started yet, the intro clip is no
        // longer playing and IsStopAnimation is true.
        if (m_isPlayLoopAnimation == false && inloopAnimationObject.isPlaying == false && IsStopAnimation == true)
        {
            PlayLoop();
        }
    }
    public void PlayState(PhaseTitle.State state)
    {
        m_state = state;

        // The loading indicator is hidden for None, TitleIntro and Connected, and shown for every
        // other state.
        switch (state)
        {
            case PhaseTitle.State.None:
            case PhaseTitle.State.TitleIntro:
            case PhaseTitle.State.Connected:
                loadingObject.SetActive(false);
                break;

            default:
                loadingObject.SetActive(true);
                break;
        }
    }
    IEnumerator StartProgress()
    {

        PhaseTitle.State OldState = m_state;
        float fTime = 0f;
        while (m_state != PhaseTitle.State.Connected)
        {
            fTime += Time.smoothDeltaTime;
            // A state change restarts the timer, so the bar eases again from the new state's
            // value.
            if (OldState != m_state)
            {
                OldState = m_state;
                fTime = 0;
            }

            // The bar eases from the state's integer value to the next one, reaching it after 0.4
            // s. In state 3 at fTime 0.2, t is 0.5, the result is 3.5, and 3.5 / 16 gives 0.21875.
            loadingProgress.fillAmount = Mathf.SmoothStep((int)m_state, (int)m_state + 1, fTime * 2.5f) / 16;
            yield return 0;
        }
    }
    
    

    public void PlayResourceUpdate(int percent)
    {
        labelText.text = Localization.instance.Get("Title_Text_UpdateFile", percent);
    }

    public void PlayLoadResource(float percent)
    {
        labelText.text = Localization.instance.Get("Title_Text_LoadResourcePercent", percent);
    }

    public void PlayLoop()
    {
        inloopAnimationObject.Play(loopAnimation);
        PlayParticle(loopAnimationParticle);
        m_isPlayLoopAnimation = true;
    }

    void PlayParticle(ParticleSystem[] particles)
    {
        foreach (ParticleSystem particle in particles)
        {
            particle.Play();
        }
    }

    void PlayVersionText()
    {
        string versionText = Localization.instance.Get("Title_Version", ClientVersion.ClientVersionText);
        labelVersion.text = versionText;
    }

    public bool IsPlayLoopAnimation
    {
        get
        {
            return m_isPlayLoopAnimation;
        }
    }
}
