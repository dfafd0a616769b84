/*
 * Shows a stage's emblem, small bar and name when the panel comes in. The downloaded textures are
 * looked up by the stage's asset id and a fixed key.
 */
using UnityEngine;

public class PanelStageTop : UIPopupPanel
{
    public UITexture texEmblem;
    public UITexture texSmallBar;

    public UILabel labelName;

    int m_stageId;

    /// <summary>
    /// Reads m_stageId, so SetStageId must be called before the panel comes in; otherwise the last
    /// id set, or 0, is used.
    /// </summary>
    protected override void OnIn(bool isFirstCall)
    {
        StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(m_stageId);
        {
            Texture assetEmblem = DownloadAssetManager.Instance.GetAsset<Texture>(stageInfo.assetID, "emblem");
            texEmblem.mainTexture = assetEmblem;
        }

        {

            Texture assetSmallBar = DownloadAssetManager.Instance.GetAsset<Texture>(stageInfo.assetID, "smallbar");
            texSmallBar.mainTexture = assetSmallBar;
        }

        labelName.text = stageInfo.name;
    }
    public void SetStageId(int stageId)
    {
        m_stageId = stageId;
    }
}
