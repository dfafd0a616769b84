/*
 * Lazily created singleton that creates hurdle-set objects from downloaded assets and keeps them
 * in a list. Several sets can be loaded at once, and UnloadCurrentHurdleSet destroys them all and
 * empties the list. GetQuestionBoxHurdleSet returns the first loaded set that has question-box
 * positions.
 */
using UnityEngine;
using System.Collections.Generic;

public class HurdleSetManager {

    private const string hurdle_path = "Hurdle/HurdleSet/Hurdle";

    private static HurdleSetManager s_instance = null;
    private List<HurdleSet> m_currentHurdleSet = new List<HurdleSet>();


    public static HurdleSetManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new HurdleSetManager();
            }

            return s_instance;
        }
    }

    /// <summary>
    /// Negative ids and assets that cannot be found are skipped without any error.
    /// </summary>
    public void LoadHurdleSet(int id, Vector3 vtPos)
    {
        if (id >= 0)
        {
            // The bundle name is built from "Hurdle" plus the id, so id 3 asks AssetBundleDefine
            // for the name of "Hurdle3".
            GameObject asset = DownloadAssetManager.Instance.GetAsset< GameObject>("Hurdle", AssetBundleDefine.HurdleAssetBundleName("Hurdle" + id));

            if (asset != null)
            {

                GameObject go = (GameObject)GameObject.Instantiate(asset);

                go.SetActive(true);

                // Set 0 keeps the position stored in its asset; every other id is moved to vtPos.
                if ( 0 != id)
                    go.transform.position = vtPos;

                // GetComponent returns null when the asset has no HurdleSet, and that null is
                // still added; the other methods skip null entries.
                m_currentHurdleSet.Add(go.GetComponent<HurdleSet>());
            }
        }
    }

    public void UnloadCurrentHurdleSet()
    {
        for (int idex = 0; idex < m_currentHurdleSet.Count; idex++)
        {
            HurdleSet set = m_currentHurdleSet[idex];

            if (null != set)
            {
                // DestroyImmediate removes the object at once instead of at the end of the frame.
                GameObject.DestroyImmediate(set.gameObject);
                set = null;
            }
        }

        m_currentHurdleSet.Clear();
    }

    public HurdleSet GetQuestionBoxHurdleSet()
    {
        for (int idex = 0; idex < m_currentHurdleSet.Count; idex++)
        {
            if (m_currentHurdleSet[idex] != null && m_currentHurdleSet[idex].IsQuestionBoxPosition())
            {
                return m_currentHurdleSet[idex];
            }
        }

        // Returns null when nothing loaded has question-box positions.
        return null;
    }
    
}
