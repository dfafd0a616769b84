/*
 * Drives one friend entry in the stage list: it shows the friend's profile picture and starts a
 * friend match on that stage when clicked. Play stores the friend and stage id and loads the
 * picture, either asynchronously through Facebook or straight from the default texture. The click
 * handler first checks the player's chips against the stage and opens the chip shop if they fall
 * short.
 */
using UnityEngine;

public class PanelStageSelectStageSlotFriendSlot : MonoBehaviour
{
    public UITexture texProfile;

    public GameObject btnFriend;

    public AudioClip cannotJoinAudioClip;

    private FriendInfo m_info;
    private int m_stageID;

    void Awake()
    {
        // Registered in Awake, so the handler exists before the clone's Play is called.
        UIEventListener.Get(btnFriend).onClick = OnClickFunction;
    }

    public void Play(FriendInfo info, int stageID)
    {
        m_info = info;
        m_stageID = stageID;
        LoadProfile();
    }
    void LoadProfile()
    {
        if (m_info.isFacebookLogin)
            FacebookManager.Instance.GetUserProfileTexture(m_info.facebookId, GetUserProfileTextureCallback);
        else
            texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
    }
    void GetUserProfileTextureCallback(bool success, Texture2D texture)
    {
        // The picture arrives later; the null check covers a slot whose texture has been destroyed
        // in the meantime.
        if (success && texProfile != null)
        {
            texProfile.mainTexture = texture;
        }
    }
    void OnClickFunction(GameObject go)
    {
        if (btnFriend == go)
        {
            StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(m_stageID);
            // Too few chips sends the player to the shop with a sound instead of starting a match.
            if (!stageInfo.IsPlayPossible(AccountManager.Instance.Chip))
            {
                ShopUI.Instance.OpenChipShop();
                AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
            }
            else
            {
                // The opponent and the stage are set up before the phase change, so the GameReady
                // phase starts with both in place.
                PlayWithFriendManager.Instance.ReadyFriendBattle(m_info.uid, m_info.pid, m_info.name, m_info.facebookId, m_info.countryCode);
                GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
                StageManager.Instance.SetStageIndex(m_stageID);
                PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
            }
        }
    }
}
