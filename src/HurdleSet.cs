/*
 * Hurdle-set component that starts every HurdleBase below it once it awakes and records where
 * question boxes may appear. GetQuestionBoxPosition returns one recorded position at random, or a
 * default position when none were found.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class HurdleSet : MonoBehaviourObject
{

    /// <summary>
    /// World positions captured once in Awake; later moves of the set are not reflected here.
    /// </summary>
    private List<Vector3> m_questionBoxPositions = new List<Vector3>();

    private void Awake()
    {
        // GetComponentsInChildren also returns components on this object itself.
        HurdleBase[] hurdles = GetComponentsInChildren<HurdleBase>();

        foreach (HurdleBase h in hurdles)
        {
            h.Play();
        }

        QuestionBoxPosition[] questionBoxPositions = GetComponentsInChildren<QuestionBoxPosition>();
        foreach (QuestionBoxPosition qbp in questionBoxPositions)
        {
            m_questionBoxPositions.Add(qbp.transform.position);
        }
    }

    public Vector3 GetQuestionBoxPosition()
    {
        if (m_questionBoxPositions == null)
        {
            return BowlingDefine.default_questionbox_position;
        }


        if (m_questionBoxPositions.Count == 0)
        {
            return BowlingDefine.default_questionbox_position;
        }

        // The int form of Random.Range excludes the upper bound, so the index runs from 0 to Count
        // - 1.
        return m_questionBoxPositions[UnityEngine.Random.Range(0, m_questionBoxPositions.Count)];
    }

    public bool IsQuestionBoxPosition()
    {
        return (m_questionBoxPositions.Count > 0);
    }

}
