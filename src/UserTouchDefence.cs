/*
 * Switches the Back sprite between opaque black and black at 180/255 alpha, as chosen by
 * SetDefaultColor or SetRewardCenterVideo.
 */
using UnityEngine;

public class UserTouchDefence : UnityEngine.MonoBehaviour
{
    public UISprite Back;
    Color m_ColorDefault = new Color(0f, 0f, 0f, 1f);
    Color m_ColorRewardCenterVideo = new Color(0f, 0f, 0f, 180f / 255f);

    public void SetRewardCenterVideo()
    {
        Back.color = m_ColorRewardCenterVideo;
    }

    public void SetDefaultColor()
    {
        Back.color = m_ColorDefault;
    }
}
