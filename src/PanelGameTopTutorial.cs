/*
 * Shows one tutorial frame at a time over the game HUD, with each kind identified by the Type
 * enum. SetTutorial activates the panel, hides every assigned frame, then shows the requested one
 * either right away or after a delay. OffTutorial hides a frame that is showing and marks it as
 * done, so it is not shown again until Init resets every flag.
 */
using UnityEngine;

public class PanelGameTopTutorial : MonoBehaviourObject
{
    public enum Type
    {
        MyProfile = 0,
        Equipment,   
        SizeUp,      
        NoGutter,    
        RivalProfile,
        /// <summary>
        /// Max is a count rather than a tutorial; it sets the size of the arrays below.
        /// </summary>
        Max,
    }

    private Type m_eType = Type.MyProfile;

    public GameObject[] frameTutorialObject = new GameObject[(int)Type.Max];
    public GameObject[] frameTutorialBGObject = new GameObject[(int)Type.Max];

    /// <summary>
    /// True means the frame may still be shown. OffTutorial clears it for one type, and Init sets
    /// it back to true for all types.
    /// </summary>
    private bool[] m_OneClick = new bool[(int)Type.Max];

    void Awake()        
    {        
    }

    public void Init()
    {
        for (int i = 0; i < (int)Type.Max; i++)
        {
            m_OneClick[i] = true;
        }
    }

    public void SetTutorial(Type eType, float fDelayTime = 0.0f)
    {
        m_eType = eType;

        SetActive(true);

        for (int i = 0; i < (int)Type.Max; i++)
        {
            if (frameTutorialObject[i] != null)
            {
                frameTutorialObject[i].SetActive(false);
                // A background is toggled only when its frame is assigned, since the null check
                // covers the frame alone.
                frameTutorialBGObject[i].SetActive(false);
            }
        }
        // A pending delayed show is cancelled before a new one is scheduled, so only the latest
        // delay stays active. OnTutorial reads m_eType when it fires, so it shows the type from
        // the most recent call.
        if (fDelayTime > 0)
        {
            if (IsInvoking("OnTutorial") == true)
            {
                CancelInvoke("OnTutorial");
            }
            Invoke("OnTutorial", fDelayTime);
        }
        else
        {
            OnTutorial();
        }
    }

    private void OnTutorial()
    {
		if (m_OneClick[(int)m_eType] == true)
		{
            frameTutorialObject[(int)m_eType].SetActive(true);
            frameTutorialBGObject[(int)m_eType].SetActive(true);
        }
    }

    public void OffTutorial(Type eType)
    {
        // Only a frame that is actually visible gets marked as done; asking to hide a tutorial
        // that was never shown leaves it eligible.
        if (frameTutorialObject[(int)eType].activeSelf == true)
        {
			m_OneClick[(int)eType] = false;

            frameTutorialObject[(int)eType].SetActive(false);
            frameTutorialBGObject[(int)eType].SetActive(false);
        }
    }

    public void Stop()
    {
        SetActive(false);
    }
}
