/*
 * Opens and closes the weekly challenge screen using shared panels supplied by PrefabManager.
 * OpenWeeklyChallenge hooks the back button and pops up the single-map panel together with the
 * info and back panels. The back button returns to the main menu and calls Close, which unhooks
 * the handler and sends the three panels out.
 */
using UnityEngine;

public class WeeklyChallengeUI : MonoBehaviour
{
    #region variable
    static WeeklyChallengeUI s_instance;
    bool bIsOpend = false;
    #endregion
    #region Property
    /// <summary>
    /// Null until the component wakes in a scene.
    /// </summary>
    public static WeeklyChallengeUI Instance
    {
        get { return s_instance; }
    }

    public PanelMySingleInfo panelMyInfo
    {
        get { return PrefabManager.Instance.panelMySingleInfo; }
    }

    public PanelBtnBack panelBtnBack
    {
        get { return PrefabManager.Instance.panelBtnBack; }
    }

    public PanelSingleMap panelMain
    {
        get { return PrefabManager.Instance.panelSingleMain; }
    }

    /// <summary>
    /// Reports the popup state of PanelSingleMap, not bIsOpend.
    /// </summary>
    public bool IsOpen
    {
        get { return PanelSingleMap.IsPopup; }
    }
    #endregion
    // Use this for initialization
    void Awake()
    {
        s_instance = this;
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OpenWeeklyChallenge()
    {
        panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);

        UIPopupPanelManager.PlayPopup(panelMain, new UIPopupPanel[] { panelMyInfo, panelBtnBack });

        bIsOpend = true;
    }

    void BackBtnClick()
    {
        // The game mode is reset to Invalid and the main menu state is set before the panels
        // leave.
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Invalid);
        PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
        Close();
    }

    public void Close()
    {
        bIsOpend = false;
        panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);

        panelBtnBack.Out();
        panelMyInfo.Out();
        panelMain.Out();
    }
}
