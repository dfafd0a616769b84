/*
 * Shows a sequence of logo textures, each for its configured time, then waits until
 * FinishedPhaseInitialize is called and switches the phase to Title. OnIn starts it with no types,
 * so it only waits.
 */
using UnityEngine;

public class PanelCI : UIPopupPanel 
{
    public enum CIType
    {
        Google,
    }

    /// <summary>
    /// Inspector entry pairing a logo type with its texture and its on-screen seconds.
    /// </summary>
    [System.Serializable]
    public class CIObject
    {
        public CIType type;
        public Texture2D texture;
        public float time;
    }

    public UITexture texCI;

    public GameObject copyrightObj;

    public CIObject[] ciObjects;

    bool m_isFinishedPhaseInitialize = false;

    protected override void OnIn(bool isFirstCall)
    {
        StartCoroutine(PlayCI());
    }

    public void FinishedPhaseInitialize()
    {
        m_isFinishedPhaseInitialize = true;
    }

    System.Collections.IEnumerator PlayCI(CIType[] types = null)
    {
        if (types != null)
        {
            texCI.gameObject.SetActive(true);
            for (int i = 0; i < types.Length; ++i)
            {
                foreach (var obj in ciObjects)
                {
                    // The first entry matching the type is shown; a type with no entry is skipped
                    // without delay.
                    if (obj.type == types[i])
                    {
                        copyrightObj.SetActive(types[i] == CIType.Google);
                        texCI.mainTexture = obj.texture;
                        yield return new WaitForSeconds(obj.time);
                        break;
                    }
                }
            }
        }

        // Polled once per frame, so the phase change cannot happen before initialization reports
        // it is done.
        while (!m_isFinishedPhaseInitialize)
        {
            yield return null;
        }

        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Title);
    }
}
