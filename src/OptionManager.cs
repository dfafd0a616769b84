/*
 * Holds the player's option flags for in-game and out-of-game music, sound effects, voice, push,
 * challenge blocking and two ad settings. Awake registers the singleton and loads the flags from
 * PlayerPrefs, and Init pushes the four audio flags to AudioManager. Each setter updates its flag,
 * applies it where needed and saves it. OpenUI and CloseSetting show and hide the settings popup
 * and its back button together.
 */
using UnityEngine;

public class OptionManager : MonoBehaviour
{
    private static OptionManager s_instance = null;
    /// <summary>
    /// Null until this component's Awake has run.
    /// </summary>
    public static OptionManager Instance { get { return s_instance; } }

    /// <summary>
    /// These panels are fetched from PrefabManager on every access, not cached.
    /// </summary>
    public UIPopupPanel panelSettings { get { return PrefabManager.Instance.panelSettings; } }
    public UIPopupPanel panelSettingT { get { return PrefabManager.Instance.panelSettingT; } }
    public PanelShopBackBtn panelBtnBack { get { return PrefabManager.Instance.panelShopBackBtn; } }

    private const string playerPrefIngameBGM  = "IngameBGM";
    private const string playerPrefOutgameBGM = "OutgameBGM";
	private const string playerPrefSound = "sound";
	private const string playerPrefVoice = "Voice";
    private const string playerPrefPush = "push";
    private const string playerPrefChallenge = "challenge";
    
    private bool m_isIngameBGM  = false;
    private bool m_isOutgameBGM = false;
    private bool m_isSound = false;
    private bool m_isVoice = false;
    private bool m_isPush = false;
    private bool m_isBlockChallenge = false;

    private bool m_isVeiw_Interstitial_AD = false;
    private bool m_isVideo_AD = false;

    void Awake()
    {
        s_instance = this;

        Load();
    }

    void Load()
    {
        // Stored encodings differ: IngameBGM saves 1 for on, while the other keys save 0 for on.
        // With no saved keys, the default of 0 gives in-game music off and every other loaded flag
        // on.
        m_isIngameBGM  = PlayerPrefs.GetInt(playerPrefIngameBGM, 0) == 1;
        m_isOutgameBGM = PlayerPrefs.GetInt(playerPrefOutgameBGM, 0) == 0;
        m_isSound = PlayerPrefs.GetInt(playerPrefSound, 0) == 0;
        m_isVoice = PlayerPrefs.GetInt(playerPrefVoice, 0) == 0;
        m_isPush = PlayerPrefs.GetInt(playerPrefPush, 0) == 0;
        m_isBlockChallenge = PlayerPrefs.GetInt(playerPrefChallenge, 0) == 0;
    }

    /// <summary>
    /// Needs AudioManager.Instance to exist. It reapplies the loaded audio flags, which also
    /// rewrites their PlayerPrefs, and leaves push and challenge untouched.
    /// </summary>
    public void Init()
    {
        SetIngameBGM(m_isIngameBGM);
        SetOutgameBGM(m_isOutgameBGM);
        SetSound(m_isSound);
        SetVoice(m_isVoice);
    }

    public void SetIngameBGM(bool isOn)
    {
        AudioManager.Instance.IngameBGMOnOff(isOn);

        m_isIngameBGM  = isOn;
        PlayerPrefs.SetInt(playerPrefIngameBGM, isOn ? 1 : 0);
    }

    public void SetOutgameBGM(bool isOn)
    {
        AudioManager.Instance.OutgameBGMOnOff(isOn);

        m_isOutgameBGM = isOn;
        // Inverted encoding: on is stored as 0, which matches the == 0 test in Load.
        PlayerPrefs.SetInt(playerPrefOutgameBGM, isOn ? 0 : 1);
    }

    public void SetVoice(bool isOn)
    {
        AudioManager.Instance.VoiceOnOff(isOn);

        m_isVoice = isOn;
        PlayerPrefs.SetInt(playerPrefVoice, isOn ? 0 : 1);
    }

    public void SetSound(bool isOn)
    {
        AudioManager.Instance.EffectOnOff(isOn);

        m_isSound = isOn;
        PlayerPrefs.SetInt(playerPrefSound, isOn ? 0 : 1);
    }


    public void SetPush(bool isOn)
    {
        m_isPush = isOn;
        PlayerPrefs.SetInt(playerPrefPush, isOn ? 0 : 1);

    }

    public void SetBlockChallenge(bool isOn, bool sendToServer)
    {
        // Returns before saving or sending when the value is unchanged, so a repeated call never
        // reaches the server.
        if (m_isBlockChallenge == isOn)
            return;

        m_isBlockChallenge = isOn;
        PlayerPrefs.SetInt(playerPrefChallenge, isOn ? 0 : 1);
        // SetOption passes false, so values received through it are saved locally but not sent
        // back.
        if (sendToServer == true)
        {
            SelroTo.Instance.ChangeActorOption(0, isOn.ToString());
        }
    }

    /// <summary>
    /// Applies one option by its numeric type, and types with no case here are ignored.
    /// bool.TryParse accepts "True" or "false" in any letter case, and text that fails to parse
    /// leaves the option unchanged. The two ad flags live only in memory.
    /// </summary>
    public void SetOption(int type, string value)
    {
        switch ((CommonDefine.ActorOptionType)type)
        {
            case CommonDefine.ActorOptionType.BLOCK_USER_MATCHING_ONLY_FRIEND:
                {
                    bool data = true;
                    if (bool.TryParse(value, out data))
                    {
                        SetBlockChallenge(data, false);
                    }
                }
                break;

            case CommonDefine.ActorOptionType.VIEW_INTERSTITIAL_AD:
                {
                    bool data = true;
                    if (bool.TryParse(value, out data))
                    {
                        m_isVeiw_Interstitial_AD = data;
                    }
                }
                break;

            case CommonDefine.ActorOptionType.VIEW_VIDEO_AD:
                {
                    bool data = true;
                    if (bool.TryParse(value, out data))
                    {
                        m_isVideo_AD = data;
                    }
                }
                break;
        }
    }
    
    public void OpenUI()
    {
        // The settings panel plays together with its two companion panels, and OnClickBack is
        // hooked to the back button so that it closes all three.
        UIPopupPanel[] arr = new UIPopupPanel[] { panelSettingT, panelBtnBack };
        UIPopupPanelManager.PlayPopup(panelSettings, arr);
        panelBtnBack.AddBackBtnClickDelegate(OnClickBack);
    }
    
    public void CloseSetting()
    {
        // Removes the handler that OpenUI added before hiding the panels.
        panelBtnBack.DeleteBackBtnClickDelegate(OnClickBack);
        panelSettings.Out();
        panelSettingT.Out();
        panelBtnBack.Out();
    }

    void OnClickBack()
    {
        CloseSetting();
    }

    public bool IsIngameBGMOn  { get { return m_isIngameBGM; } }
    public bool IsOutgameBGMOn { get { return m_isOutgameBGM; } }
    public bool IsVoiceOn { get { return m_isVoice; } }
    public bool IsSoundOn { get { return m_isSound; } }
    public bool IsPushOn { get { return m_isPush; } }
    public bool IsBlockChallenge { get { return m_isBlockChallenge; } }
    public bool IsViewInterstitialAD { get { return m_isVeiw_Interstitial_AD; } }
    public bool IsVideoAD { get { return m_isVideo_AD; } }

}
