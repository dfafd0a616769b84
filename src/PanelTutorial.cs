/*
 * Plays a looping tutorial animation for mobile or web controls, with an OK button that stays
 * hidden for 4.5 seconds, after which the panel goes out. PlayAnimation queues each clip as often
 * as its count says. OnUpdate queues the whole sequence again when it has finished, which makes it
 * loop. The platform decides both the clip list and which set of objects is shown.
 */
using UnityEngine;
using System.Collections;

public class PanelTutorial : UIPopupPanel
{
    const float okButtonDelayTime = 4.5f;
    public Animation tutorialAnimation;

    public GameObject btnOk;

    public string[] animationNames;
    public string[] webAnimationNames;
    /// <summary>
    /// Matched to the clip names by position: entry i is how often clip i is queued. It must be at
    /// least as long as the clip list in use.
    /// </summary>
    public int[] animationPlayCounts;

    public GameObject[] mobileObjects;
    public GameObject[] webObjects;

    protected override void OnIn(bool isFirstCall)
    {
        PlayAnimation();
        StartCoroutine(BtnAnim());

        // 게임 조작 방법 webplayer || mobile
        {
            foreach (GameObject go in mobileObjects)
            {
                go.SetActive(!Application.isWebPlayer);
            }

            foreach (GameObject go in webObjects)
            {
                go.SetActive(Application.isWebPlayer);
            }
        }
    }

    void OnDisable()
    {
        // Stops the button coroutine and shows the button again, so the next showing starts from a
        // known state.
        StopAllCoroutines();
        btnOk.SetActive(true);
    }

    protected override void OnUpdate()
    {
        // When the queue has run out the sequence is queued again, which keeps the tutorial
        // looping while the panel updates.
        if (tutorialAnimation.isPlaying == false)
        {
           PlayAnimation();
        }
    }

    void PlayAnimation()
    {
        string[] animationName = Application.isWebPlayer ? webAnimationNames : animationNames;
        // Stops first so that clips queued earlier do not pile up ahead of the new sequence.
        tutorialAnimation.Stop();
 
        int i = 0;
        foreach (string s in animationName)
        {
            // Names {a, b} with counts {2, 1} queue a, a, b.
            for (int j = 0; j < animationPlayCounts[i]; ++j)
            {
                tutorialAnimation.PlayQueued(s);
            }
            ++i;
        }
    }

    IEnumerator BtnAnim()
    {

        btnOk.SetActive(false);
        yield return new WaitForSeconds(okButtonDelayTime);
        // 강제 Out
        Out();

    }
}
