/*
 * Drives a set of audience Animation components together: On and Off toggle the audience object,
 * PlayIdle and PlayIntro restart every animation in ObjectAnim on a shared clip, and Stop halts
 * them all.
 */
using UnityEngine;

public class BowlingAudienceObject : MonoBehaviour
{
    #region variable
    public GameObject ObjAudienceObject;
    public Animation[] ObjectAnim;
    #endregion

    enum State
    {
        Idle,
        Intro,
    }

    public void On()
    {
        ObjAudienceObject.SetActive(true);
    }

    public void Off()
    {
        ObjAudienceObject.SetActive(false);
    }

    public void PlayIdle()
    {
        PlayAnimation(State.Idle);
    }

    public void PlayIntro()
    {
        PlayAnimation(State.Intro);
    }
    
    public void Stop()
    {
        for (int i = 0, max = ObjectAnim.Length; i < max; ++i)
        {
            ObjectAnim[i].Stop();
        }
    }

    /// <summary>
    /// Maps the state to a clip name, with Intro mapping to "Idle_Intro", then PlayQueued with
    /// PlayNow starts that clip at once on each animation.
    /// </summary>
    void PlayAnimation(State state)
    {
        string stateString = string.Empty;

        switch (state)
        {
            case State.Idle:
                stateString = "Idle";
                break;
            case State.Intro:
                stateString = "Idle_Intro";
                break;
        }

        if(!string.IsNullOrEmpty(stateString))
        {
            for (int i = 0, max = ObjectAnim.Length; i < max; ++i)
            {
                ObjectAnim[i].PlayQueued(stateString, QueueMode.PlayNow); 
            }
        }
    }
}
