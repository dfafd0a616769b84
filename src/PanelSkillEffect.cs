/*
 * Plays full-screen effects for the skills used in play. Ink and ketchup each run in three steps:
 * bring the panel in with the intro clip, wait the given time, play the outro clip. Once that clip
 * has finished, the panel goes out. Going out stops every running coroutine, hides all effect
 * objects and stops their animations, so one Out ends any effect still running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelSkillEffect : UIPopupPanel 
{
    public GameObject attackedSkillObj;
    public Animation animAttackedSkill;

    public GameObject inkSkillObj;
    public Animation animInkSkill;
    /// <summary>
    /// Index 0 is the intro clip and index 1 the outro clip, so each name array needs at least two
    /// entries.
    /// </summary>
    public string[] inkSkillAnimNames;

    public GameObject ketchupSkillObj;
    public Animation animKetchupSkill;
    public string[] ketchupSkillAnimNames;

    public GameObject pizzaSkillObj;
    public Animation animPizzaSkill;
    public string[] pizzaSkillAnimNames;

    public GameObject fogSkillObj;
    public Animation animFogSkill;
    public string[] fogSkillAnimNames;

    protected override void OnOut()
    {
        // This cancels any timed outro that is still waiting, so no effect comes back after the
        // panel is taken out.
        StopAllCoroutines();

        attackedSkillObj.SetActive(false);
        inkSkillObj.SetActive(false);
        animInkSkill.Stop();
        ketchupSkillObj.SetActive(false);
        animKetchupSkill.Stop();
        pizzaSkillObj.SetActive(false);
        animPizzaSkill.Stop();
        fogSkillObj.SetActive(false);
        animFogSkill.Stop();
    }

    public void PlayInkInEffect(bool isMe, float duration_sec)
    {
        In();
        inkSkillObj.SetActive(true);
        // Stopping first restarts the intro clip from the beginning if the effect is already
        // playing.
        animInkSkill.Stop();
        animInkSkill.Play(inkSkillAnimNames[0]);
        StartCoroutine(PlayInkOutEffectRoutine(duration_sec));
    }

    IEnumerator PlayInkOutEffectRoutine(float duration_sec)
    {
        yield return new WaitForSeconds(duration_sec);
        animInkSkill.Stop();
        animInkSkill.Play(inkSkillAnimNames[1]);
        StartCoroutine(StopInkEffectRoutine());
    }

    IEnumerator StopInkEffectRoutine()
    {
        // Polls once per frame until the outro clip ends, then takes the whole panel out.
        while (animInkSkill.isPlaying)
        {
            yield return null;
        }

        StopEffect();
    }

    public void PlayKetchupInEffect(bool isMe, float duration_sec)
    {
        In();
        ketchupSkillObj.SetActive(true);
        animKetchupSkill.Stop();
        animKetchupSkill.Play(ketchupSkillAnimNames[0]);
        StartCoroutine(PlayKetchupOutEffectRoutine(duration_sec));
    }

    IEnumerator PlayKetchupOutEffectRoutine(float duration_sec)
    {
        yield return new WaitForSeconds(duration_sec);
        animKetchupSkill.Stop();
        animKetchupSkill.Play(ketchupSkillAnimNames[1]);
        StartCoroutine(StopKetchupEffectRoutine());
    }

    IEnumerator StopKetchupEffectRoutine()
    {
        while (animKetchupSkill.isPlaying)
        {
            yield return null;
        }

        StopEffect();
    }

    #region
    public void StopEffect()
    {
        // Going out calls OnOut, which hides every effect, not only the one that finished.
        Out();
    }

    public void PlayAttackedEffect()
    {
        // This effect has no timed end; it stays until StopAttackedEffect hides it or the panel
        // goes out.
        In();
        attackedSkillObj.SetActive(true);
        animAttackedSkill.Play();
    }

    public void StopAttackedEffect()
    {
        // Only the object is hidden; the panel itself stays in.
        attackedSkillObj.SetActive(false);
    }
    #endregion
}
