/*
 * Shows whose turn it is. The rival's marker appears at once, while your own marker appears only
 * after a delay taken from the shard config. Both markers are hidden first on your turn, and a
 * coroutine shows the right one later. OnOut stops that coroutine, so a hidden panel never shows a
 * marker late.
 */
using UnityEngine;
using System.Collections;

public class PanelTurnText : UIPopupPanel
{
    public GameObject myTurnObject;
    public GameObject rivalTurnObject;

    public UITexture texUser;
    public UITexture texEnemy;
    public UILabel labelEnemy;

    bool m_isMine;

    protected override void OnIn(bool isFirstCall)
    {
    }

    protected override void OnOut()
    {
        StopAllCoroutines();
    }

    public void Play(BowlingPlayer bowlingPlayer)
    {
        m_isMine = bowlingPlayer.IsMine;
        In();
        if (m_isMine == true)
        {
            myTurnObject.SetActive(false);
            rivalTurnObject.SetActive(false);
            // Nothing is visible until WaitAndPlay finishes its wait.
            StartCoroutine(WaitAndPlay(m_isMine));
        }
        else
        {

            myTurnObject.SetActive(m_isMine);
            rivalTurnObject.SetActive(!m_isMine);

        }
    }
    IEnumerator WaitAndPlay(bool isMine)
    {
        // New installs with at most two games played wait longer, scaled by
        // TutorialTurnTimeBonusRate. Otherwise the wait is 65% of RoundLimitPeriod: a period of 20
        // gives 13 seconds.
        if (m_isMine == true && AccountManager.Instance.IsNewInstaller && AccountManager.Instance.AllGamePlayCount <= 2)
        {
            yield return new WaitForSeconds(ShardConfigInfo.Instance.RoundLimitPeriod * ShardConfigInfo.Instance.TutorialTurnTimeBonusRate * 0.65f);
        }
        else
        {
            yield return new WaitForSeconds(ShardConfigInfo.Instance.RoundLimitPeriod * 0.65f);
        }

        myTurnObject.SetActive(isMine);
        rivalTurnObject.SetActive(!isMine);
    }
}
