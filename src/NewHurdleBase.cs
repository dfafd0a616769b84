/*
 * Obstacle component that holds its type, effect kind and effect values, stores the ids given by
 * SetData, and drives its own collision and init animations and its create and collision effect
 * objects. Effects are switched on together with their direct children, and then a coroutine
 * switches the roots off after effectPlayTime seconds. That coroutine starts only while the
 * GameObject is activeSelf, so effects played on an inactive obstacle stay on.
 */
using UnityEngine;
using System.Collections;

public class NewHurdleBase : MonoBehaviourObject
{
    public CommonDefine.eNewHurdleObjType HurdleObjType = CommonDefine.eNewHurdleObjType.Invalid;
    public CommonDefine.eNewHurdleEffectType EffectType = CommonDefine.eNewHurdleEffectType.Invalid;

    public Transform m_tfObj = null;

    public float m_fHurdleEffectValue = 0f;
    public float m_fPlayerEffectValue = 0f;

    public Animation animAction = null;

    public string strAnimNameCollision = null;
    public string strAnimNameInit = null;

    int m_levelObjectId;
    int m_effectId;
        
    public GameObject effectCreate;
    public GameObject[] effectCollisions;
    public float effectPlayTime = 0;
    
    public GameObject[] scaleObjects;


    /// <summary>
    /// Coroutine the caller has to start. After fTime seconds it immediately destroys the
    /// GameObject of m_tfObj, which can be a different object from this one.
    /// </summary>
    public IEnumerator DestroyObj(float fTime)
    {
        yield return new WaitForSeconds(fTime);

        if(null != m_tfObj)

        {
            DestroyImmediate(m_tfObj.gameObject);
        }
    }

    public void SetData(int levelObjectId, int effectId)
    {
        m_levelObjectId = levelObjectId;
        m_effectId = effectId;
    }
    
    /// <summary>
    /// Multiplies rather than sets the scale of each listed object, so calls compound: scaling by 2
    /// and then by 1.5 leaves them at 3 times their original size.
    /// </summary>
    public void SetScale(float scale)
    {
        foreach (GameObject scaleObj in scaleObjects)
        {
            scaleObj.transform.localScale *= scale;

            if (scaleObj.collider != null)
            {
                scaleObj.collider.bounds.Expand(scale);
            }
        }
    }

    public bool IsPlayingActionCollisionAnimation()
    {
        if (animAction == null)
            return false;

        if (string.IsNullOrEmpty(strAnimNameCollision))
            return false;

        return animAction.IsPlaying(strAnimNameCollision);
    }

    public void PlayActionCollisionAnimation(bool bInit = false)
    {
        if (animAction == null)
            return;

        if (string.IsNullOrEmpty(strAnimNameCollision))
            return;

        // Stopping first makes Play restart the clip from its beginning even if it is already
        // playing.
        animAction.Stop(strAnimNameCollision);
        animAction.Play(strAnimNameCollision);

        // With bInit, the init animation is scheduled for the moment the collision clip ends.
        // Cancelling first keeps only one pending call, so repeated collisions push it back to the
        // end of the latest clip.
        if (bInit)
        {
            float fClipLength = animAction[strAnimNameCollision].clip.length;
            if (IsInvoking("PlayActionInitAnimation"))
                CancelInvoke("PlayActionInitAnimation");
            Invoke("PlayActionInitAnimation", fClipLength);
        }
    }

    public void PlayActionInitAnimation()
    {
        if (animAction == null)
            return;

        if (string.IsNullOrEmpty(strAnimNameInit))
            return;

        animAction.Play(strAnimNameInit);
    }

    public void PlayCreateEffect()
    {
        if (null == effectCreate)
            return;
        effectCreate.SetActive(true);
        for (int i = 0; i < effectCreate.transform.childCount; ++i)
        {
            effectCreate.transform.GetChild(i).gameObject.SetActive(true);
        }

        // Unity cannot start a coroutine on an inactive GameObject, hence this check.
        if (false == gameObject.activeSelf)
            return;
        StartCoroutine(StopCreateEffectRoutine());
    }

    public void PlayCollisionEffect()
    {
        if (null == effectCollisions)
            return;
        if (0 == effectCollisions.Length)
            return;
        foreach (GameObject effectObj in effectCollisions)
        {
            effectObj.SetActive(true);
            for (int i = 0; i < effectObj.transform.childCount; ++i)
            {
                effectObj.transform.GetChild(i).gameObject.SetActive(true);
            }
        }
        if (false == gameObject.activeSelf)
            return;
        StartCoroutine(StopCollisionEffectRoutine());
    }

    IEnumerator StopCreateEffectRoutine()
    {
        yield return new WaitForSeconds(effectPlayTime);

        // Only the root is switched off; its children stay active, and PlayCreateEffect turns them
        // on again anyway.
        effectCreate.SetActive(false);
    }

    IEnumerator StopCollisionEffectRoutine()
    {
        yield return new WaitForSeconds(effectPlayTime);

        foreach (GameObject effectObj in effectCollisions)
        {
            effectObj.SetActive(false);
        }
    }

    public int LevelObjectID
    {
        get { return m_levelObjectId; }
    }

    public int EffectID
    {
        get { return m_effectId; }
    }

    public float HurdleEffectValue
    {
        get { return m_fHurdleEffectValue; }
    }

    public float PlayerEffectValue
    {
        get { return m_fPlayerEffectValue; }
    }
}
