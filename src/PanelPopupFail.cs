/*
 * Drives one reusable popup that shows a single message group out of many, picks a matching button
 * layout, and sends button clicks back to callbacks supplied by the caller. Each public Open
 * method stores up to three delegates in m_ok, m_cancel and m_buttonToDo. It then hides every
 * content group except its own, fills any labels, calls SetButton to show one button set, and
 * hands the panel to UIPopupPanelManager.PlayPopup. Awake wires every button to OnClickFunction,
 * which maps the clicked object to Ok, Cancel or ButtonToDo. Because the three delegates are
 * fields shared by all Open methods, the most recent Open call decides what every button does.
 */
using System;
using BowlingKingCommon;
using Network;

/// <summary>
/// Every Open method calls SetActive on all content groups, and SetButton on all twelve buttons,
/// with no null checks. Each of those fields must therefore be assigned before the first Open call,
/// or that call throws partway through and leaves the popup half configured.
/// </summary>
public class PanelPopupFail : UIPopupPanel
{
    /// <summary>
    /// Button layouts that SetButton can switch to. Each value turns on one or two of the twelve
    /// buttons and turns all the others off.
    /// </summary>
    public enum ButtonState
    {
        OK,
        Continue,
        ContinueCancel,
        RetryCancel,
        RetryPlayOffline,
        AcceptDecline,
        YesNo,
        OKFacebook,
    }

    /// <summary>
    /// Parameterless callback type used for every button action. The Open methods store whatever
    /// they are given, including null, and Ok, Cancel and ButtonToDo each skip a null delegate.
    /// </summary>
    public delegate void VoidDelegate();


    /// <summary>
    /// The twelve clickable buttons. Awake attaches OnClickFunction to each one, and
    /// OnClickFunction tells them apart by comparing the clicked GameObject against these
    /// references.
    /// </summary>
    public UnityEngine.GameObject btnOkCenter;
    public UnityEngine.GameObject btnContinueCenter;
    public UnityEngine.GameObject btnCancel;
    public UnityEngine.GameObject btnContinue;
    public UnityEngine.GameObject btnRetry;
    public UnityEngine.GameObject btnPlayOffline;
    public UnityEngine.GameObject btnDecline;
    public UnityEngine.GameObject btnAccept;
    public UnityEngine.GameObject btnYes;
    public UnityEngine.GameObject btnNo;
    public UnityEngine.GameObject btnOkRight;
    public UnityEngine.GameObject btnGoFacebookPage;
   
    /// <summary>
    /// Content groups, one per popup kind. Each Open method activates exactly one and deactivates
    /// the other twenty-one, so text or images from the previous popup never stay visible on the
    /// reused panel.
    /// </summary>
    public UnityEngine.GameObject objDisconnected;
	public UnityEngine.GameObject objNoNetwork;
    public UnityEngine.GameObject objPurchaseError;
    public UnityEngine.GameObject objServerMaintenance;
    public UnityEngine.GameObject objAddFriendRequest;
    public UnityEngine.GameObject objAcceptFriendRequest;
    public UnityEngine.GameObject objFriendBusy;
    public UnityEngine.GameObject objQuitGame;
    public UnityEngine.GameObject objServerMessage;
	public UnityEngine.GameObject objAlreadyHaveBall;
    public UnityEngine.GameObject objEndTimeChar;
	public UnityEngine.GameObject objFullStamina;
    public UnityEngine.GameObject objOffLine;
    public UnityEngine.GameObject objTournament;
    public UnityEngine.GameObject objGuest;
    public UnityEngine.GameObject objMaxInvite;
    public UnityEngine.GameObject objCheckAge;
    public UnityEngine.GameObject objNotice;
    public UnityEngine.GameObject objPurchaseErrorGuide;
    public UnityEngine.GameObject objNoJackpot;
    public UnityEngine.GameObject objEnoughTickets;
    public UnityEngine.GameObject objEnoughChips;

    /// <summary>
    /// Text targets for popups that carry caller data. Each label is written only by the Open
    /// method for its own group, so it keeps the text from that method's last call until the method
    /// runs again.
    /// </summary>
    public UILabel labelServerMaintenance;
    public UILabel labelAddFriendRequest;
    public UILabel labelAcceptFriendRequestTitle;
    public UILabel labelAcceptFriendRequestDescription;
    public UILabel labelServerMessageTitle;
    public UILabel labelServerMessageMessage;
    public UILabel labelFriendBusy;
    public UILabel labelAlreadyHaveBall;
    public UILabel labelCheckAge;
    public UILabel labelNoticeTitle;
    public UILabel labelNoticeMsg;

    /// <summary>
    /// Affirmative callback, run by Ok. It is reached from the centered OK, centered Continue,
    /// Continue, Retry, Accept, Yes and right-side OK buttons.
    /// </summary>
    VoidDelegate m_ok;
    /// <summary>
    /// Negative callback, run by Cancel. It is reached from the Cancel, Play Offline, Decline and
    /// No buttons.
    /// </summary>
    VoidDelegate m_cancel;
    /// <summary>
    /// Callback for the extra button in the OKFacebook layout. Within this class only
    /// OpenServerMaintenance gives it a non-null value, and ButtonToDo runs it without calling Out.
    /// </summary>
    VoidDelegate m_buttonToDo; 
    

    /// <summary>
    /// Registers the same handler on all twelve buttons. Because onClick is assigned with = rather
    /// than +=, this replaces anything already assigned to those listeners. Until Awake has run,
    /// clicks on these buttons do not reach OnClickFunction.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(btnOkCenter).onClick = OnClickFunction;
        UIEventListener.Get(btnContinueCenter).onClick = OnClickFunction;
        UIEventListener.Get(btnCancel).onClick = OnClickFunction;
        UIEventListener.Get(btnContinue).onClick = OnClickFunction;
        UIEventListener.Get(btnRetry).onClick = OnClickFunction;
        UIEventListener.Get(btnPlayOffline).onClick = OnClickFunction;
        UIEventListener.Get(btnDecline).onClick = OnClickFunction;
        UIEventListener.Get(btnAccept).onClick = OnClickFunction;
        UIEventListener.Get(btnYes).onClick = OnClickFunction;
        UIEventListener.Get(btnNo).onClick = OnClickFunction;
        UIEventListener.Get(btnOkRight).onClick = OnClickFunction;
        UIEventListener.Get(btnGoFacebookPage).onClick = OnClickFunction;
    }
    
    /// <summary>
    /// Shows the no-jackpot message with a single centered OK. A click runs okDelegate and then
    /// Out.
    /// </summary>
    public void OpenNoJackpot(VoidDelegate okDelegate)
    {
        // All three callbacks are reset on every open so a delegate left by an earlier popup
        // cannot fire. For example, after OpenServerMaintenance, m_buttonToDo would otherwise
        // still point at OpenFacebookPage.
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);
        // Only the position of true matters here, not the order of the calls. After this block
        // exactly one of the twenty-two groups is active.
        objNoJackpot.SetActive(true);

        // The OK layout shows only btnOkCenter, which OnClickFunction routes to Ok. Only m_ok is
        // reachable here, which is why clearing m_cancel changes nothing visible.
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Shows the maintenance notice with the caller's message and a start and end time, using the
    /// OKFacebook layout. The right-side OK runs okDelegate and then Out. The second button runs
    /// OpenFacebookPage through m_buttonToDo and does not call Out.
    /// </summary>
    public void OpenServerMaintenance(string message, int startUtcTime, int endUtcTime, VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        // This is the only line in the class that gives m_buttonToDo a non-null value. Every other
        // Open method clears it.
        m_buttonToDo = OpenFacebookPage;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(true);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);
        // Both integers go through TimeUtility.ToDateTime and are then converted to the device's
        // time zone, so whatever the variable names suggest, the values shown are local times.
        // DateTime.ToLocalTime treats an Unspecified-kind value as UTC and leaves a Local-kind
        // value unchanged.
        System.DateTime dtStartUtc = BraveRix.TimeUtility.ToDateTime(startUtcTime).ToLocalTime();
        System.DateTime dtEndUtc = BraveRix.TimeUtility.ToDateTime(endUtcTime).ToLocalTime();
        // The message and both local DateTime values are passed as arguments for the localized
        // text under this key. How the dates appear depends on that text and the current culture.
        labelServerMaintenance.text = Localization.instance.Get("PopupFail_ServerMaintenace", message, dtStartUtc, dtEndUtc);

        // OKFacebook turns btnOkCenter off, so the OK action here comes from btnOkRight. That
        // button routes to Ok just as the centered one does.
        SetButton(ButtonState.OKFacebook);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Shows the no-network message with Retry and Play Offline. Retry runs retryDelegate through
    /// m_ok, and Play Offline runs PlayOffLine through m_cancel, each followed by Out. A null
    /// delegate leaves its button doing only Out.
    /// </summary>
    public void OpenNoNetwork(VoidDelegate retryDelegate, VoidDelegate PlayOffLine)
    {
        m_ok = retryDelegate;
        m_cancel = PlayOffLine;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
		objNoNetwork.SetActive(true);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

		SetButton(ButtonState.RetryPlayOffline);

		UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Informational popup with no caller action. All three callbacks are null, so the centered OK
    /// only calls Out.
    /// </summary>
    public void OpenMaxInvite()
    {
        m_ok = null;
        m_cancel = null;

        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(true);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Same shape as OpenMaxInvite: the group is shown with one OK, and the click just reaches Out
    /// because m_ok is null.
    /// </summary>
    public void OpenEndTimeChar()
    {
        m_ok = null;
        m_cancel = null;

        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(true);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

	/// <summary>
	/// No callbacks are accepted, so pressing OK on the full-stamina popup performs nothing beyond
	/// Out.
	/// </summary>
	public void OpenFullStamina()
	{
		m_ok = null;
		m_cancel = null;

		m_buttonToDo = null;

		objDisconnected.SetActive(false);
		objNoNetwork.SetActive(false);
		objPurchaseError.SetActive(false);
		objServerMaintenance.SetActive(false);
		objAddFriendRequest.SetActive(false);
		objAcceptFriendRequest.SetActive(false);
		objFriendBusy.SetActive(false);
		objQuitGame.SetActive(false);
		objServerMessage.SetActive(false);
		objAlreadyHaveBall.SetActive(false);
		objEndTimeChar.SetActive(false);
		objFullStamina.SetActive(true);
		objOffLine.SetActive(false);
		objTournament.SetActive(false);
		objGuest.SetActive(false);
		objMaxInvite.SetActive(false);
		objCheckAge.SetActive(false);
		objNotice.SetActive(false);
		objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

		SetButton(ButtonState.OK);

		UIPopupPanelManager.PlayPopup(this);
	}

    /// <summary>
    /// Shows the disconnected message with one centered OK. The click runs okDelegate if it is
    /// non-null, then Out.
    /// </summary>
    public void OpenDisconnect(VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(true);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// The parameter is called continueDelegate, but the layout is OK, not Continue. It runs when
    /// the centered OK button is pressed, through m_ok.
    /// </summary>
    public void OpenPurchaseError(VoidDelegate continueDelegate)
    {
        m_ok = continueDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(true);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Shows a friend-request message built from name and pid, with one OK that runs okDelegate and
    /// then Out.
    /// </summary>
    public void OpenAddFriendRequest(string name, int pid, VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(true);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        // CommonDefine.PIDToUID converts pid before it reaches the label helper. The helper also
        // receives labelAddFriendRequest itself, and its return value is the only argument for the
        // localized text under this key.
        labelAddFriendRequest.text = Localization.instance.Get("PopupFail_AddFriendRequest", UIUtility.SetLabelTextPossible(labelAddFriendRequest, name, CommonDefine.PIDToUID(pid)));

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Offline-menu notice with no callbacks. The centered OK only calls Out.
    /// </summary>
    public void OpenMenuOffLine()
    {
        m_ok = null;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(true);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Shows the guest message with Yes and No. Yes runs acceptDelegate then Out. No reaches Cancel
    /// with m_cancel null, so it only calls Out.
    /// </summary>
    public void OpenGuest(VoidDelegate acceptDelegate)
    {
        m_ok = acceptDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(true);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.YesNo);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Tournament notice with no callbacks. The centered OK only calls Out.
    /// </summary>
    public void OpenMenuTournament()
    {
        m_ok = null;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(true);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Accept maps to m_ok and Decline to m_cancel, each followed by Out. The username fills both
    /// the title and the description, through two separate localization keys.
    /// </summary>
    public void OpenAcceptFriendRequest(string username, VoidDelegate acceptDelegate, VoidDelegate declineDelegate)
    {
        m_ok = acceptDelegate;
        m_cancel = declineDelegate;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(true);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        labelAcceptFriendRequestTitle.text = Localization.instance.Get("PopupFail_AcceptFriendTitle", username);
        labelAcceptFriendRequestDescription.text = Localization.instance.Get("PopupFail_AcceptFriendDescription", username);
        
        SetButton(ButtonState.AcceptDecline);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Shows the friend-busy group with text chosen from errorCode by GetFriendBusyText, and one OK
    /// that runs okDelegate and then Out.
    /// </summary>
    public void OpenFriendBusy(int errorCode, VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;
        labelFriendBusy.text = GetFriendBusyText(errorCode);

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(true);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Yes/No layout for quitting. Yes runs okDelegate then Out. No only calls Out, because
    /// m_cancel is cleared here.
    /// </summary>
    public void OpenQuitGame(VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(true);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.YesNo);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Like OpenPurchaseError but with its own content group. The centered OK runs continueDelegate
    /// through m_ok, then Out.
    /// </summary>
    public void OpenPurchaseErrorGuide(VoidDelegate continueDelegate)
    {
        m_ok = continueDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(true);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Shows the caller's title and message with one OK that runs okDelegate, then Out.
    /// </summary>
    public void OpenServerMessage(string title, string message, VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(true);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);
        
        // Both strings are assigned directly without going through Localization, so the caller
        // must pass text that is ready to display.
        labelServerMessageTitle.text = title;
        labelServerMessageMessage.text = message;

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Shows the age-check group with one OK. message is assigned to labelCheckAge as is, unlike
    /// the keyed texts other popups use.
    /// </summary>
    public void OpenCheckAge(string message, VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(true);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        labelCheckAge.text = message;

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Shows a notice whose button layout depends on which callbacks are supplied.
    /// </summary>
    public void OpenNotice(string title, string message, VoidDelegate okDelegate, VoidDelegate cancelDelegate)
    {
        m_ok = okDelegate;
        m_cancel = cancelDelegate;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(true);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        labelNoticeTitle.text = title;
        labelNoticeMsg.text = message;
        // Yes/No appears only when both callbacks are non-null; otherwise a single centered OK is
        // shown. With okDelegate set and cancelDelegate null, OK runs okDelegate. With okDelegate
        // null and cancelDelegate set, the layout is still OK, btnOkCenter routes to Ok, and the
        // stored cancelDelegate cannot be reached by any click.
        if (okDelegate != null && cancelDelegate != null)
            SetButton(ButtonState.YesNo);
        else
            SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Yes runs okDelegate and No runs cancelDelegate, each followed by Out. ballName becomes the
    /// argument of the description text.
    /// </summary>
    public void OpenAlreadyHaveBall(VoidDelegate okDelegate, VoidDelegate cancelDelegate, string ballName)
    {
        m_ok = okDelegate;
        m_cancel = cancelDelegate;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(true);
        // Setting the label between the toggles only changes text, so where it sits in the
        // sequence does not affect which group ends up visible.
        labelAlreadyHaveBall.text = Localization.instance.Get("PanelPopupMsgAlreadyHaveBall_Desc", ballName);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.YesNo);

        UIPopupPanelManager.PlayPopup(this);
    }
    

    /// <summary>
    /// Shows the enough-chips group with one centered OK that runs okDelegate and then Out.
    /// </summary>
    public void OpenEnoughChips(VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(true);
        objEnoughTickets.SetActive(false);

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Shows the enough-tickets group with one centered OK that runs okDelegate and then Out.
    /// </summary>
    public void OpenEnoughTickets(VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objNoJackpot.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(true);

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Every case sets all twelve buttons and turns on only those of the chosen layout, so no
    /// button carries over from an earlier popup. A ButtonState value outside the listed names
    /// matches no case and leaves the buttons as they were.
    /// </summary>
    void SetButton(ButtonState state)
    {
        switch (state)
        {
            // Only the centered OK is on. Most Open methods use this layout, and its click goes to
            // Ok.
            case ButtonState.OK:
                {
                    btnOkCenter.SetActive(true);
                    btnContinueCenter.SetActive(false);
                    
                    btnCancel.SetActive(false);
                    btnContinue.SetActive(false);

                    btnRetry.SetActive(false);
                    btnPlayOffline.SetActive(false);
                    btnDecline.SetActive(false);
                    btnAccept.SetActive(false);
                    btnYes.SetActive(false);
                    btnNo.SetActive(false);
                    btnOkRight.SetActive(false);
                    btnGoFacebookPage.SetActive(false);
                }
                break;
            // Only the centered Continue is on. OnClickFunction routes it to Ok, the same as the
            // centered OK.
            case ButtonState.Continue:
                {
                    btnOkCenter.SetActive(false);
                    btnContinueCenter.SetActive(true);

                    btnCancel.SetActive(false);
                    btnContinue.SetActive(false);

                    btnRetry.SetActive(false);
                    btnPlayOffline.SetActive(false);
                    btnDecline.SetActive(false);
                    btnAccept.SetActive(false);
                    btnYes.SetActive(false);
                    btnNo.SetActive(false);
                    btnOkRight.SetActive(false);
                    btnGoFacebookPage.SetActive(false);
                }
                break;
            // Continue and Cancel side by side. Continue goes to Ok and Cancel goes to Cancel.
            case ButtonState.ContinueCancel:
                {
                    btnOkCenter.SetActive(false);
                    btnContinueCenter.SetActive(false);

                    btnCancel.SetActive(true);
                    btnContinue.SetActive(true);

                    btnRetry.SetActive(false);
                    btnPlayOffline.SetActive(false);
                    btnDecline.SetActive(false);
                    btnAccept.SetActive(false);
                    btnYes.SetActive(false);
                    btnNo.SetActive(false);
                    btnOkRight.SetActive(false);
                    btnGoFacebookPage.SetActive(false);
                }
                break;
            // Retry and Cancel. Retry goes to Ok, and Cancel goes to Cancel.
            case ButtonState.RetryCancel:
                {
                    btnOkCenter.SetActive(false);
                    btnContinueCenter.SetActive(false);

                    btnCancel.SetActive(true);
                    btnContinue.SetActive(false);

                    btnRetry.SetActive(true);
                    btnPlayOffline.SetActive(false);
                    btnDecline.SetActive(false);
                    btnAccept.SetActive(false);
                    btnYes.SetActive(false);
                    btnNo.SetActive(false);
                    btnOkRight.SetActive(false);
                    btnGoFacebookPage.SetActive(false);
                }
                break;
            // Used by OpenNoNetwork. Play Offline counts as the negative button, so it runs
            // m_cancel through Cancel.
            case ButtonState.RetryPlayOffline:
                {
                    btnOkCenter.SetActive(false);
                    btnContinueCenter.SetActive(false);

                    btnCancel.SetActive(false);
                    btnContinue.SetActive(false);

                    btnRetry.SetActive(true);
                    btnPlayOffline.SetActive(true);
                    btnDecline.SetActive(false);
                    btnAccept.SetActive(false);
                    btnYes.SetActive(false);
                    btnNo.SetActive(false);
                    btnOkRight.SetActive(false);
                    btnGoFacebookPage.SetActive(false);
                }
                break;
            // Used by OpenAcceptFriendRequest. Accept runs m_ok and Decline runs m_cancel.
            case ButtonState.AcceptDecline:
                {
                    btnOkCenter.SetActive(false);
                    btnContinueCenter.SetActive(false);

                    btnCancel.SetActive(false);
                    btnContinue.SetActive(false);

                    btnRetry.SetActive(false);
                    btnPlayOffline.SetActive(false);
                    btnDecline.SetActive(true);
                    btnAccept.SetActive(true);
                    btnYes.SetActive(false);
                    btnNo.SetActive(false);
                    btnOkRight.SetActive(false);
                    btnGoFacebookPage.SetActive(false);
                }
                break;
            // Used by OpenGuest, OpenQuitGame and OpenAlreadyHaveBall, and by OpenNotice when both
            // callbacks are given. Yes goes to Ok and No goes to Cancel.
            case ButtonState.YesNo:
                {
                    btnOkCenter.SetActive(false);
                    btnContinueCenter.SetActive(false);

                    btnCancel.SetActive(false);
                    btnContinue.SetActive(false);

                    btnRetry.SetActive(false);
                    btnPlayOffline.SetActive(false);
                    btnDecline.SetActive(false);
                    btnAccept.SetActive(false);
                    btnYes.SetActive(true);
                    btnNo.SetActive(true);
                    btnOkRight.SetActive(false);
                    btnGoFacebookPage.SetActive(false);
                }
                break;
            // Used by OpenServerMaintenance. The right-side OK goes to Ok, and the page button
            // goes to ButtonToDo.
            case ButtonState.OKFacebook:
                {
                    btnOkCenter.SetActive(false);
                    btnContinueCenter.SetActive(false);

                    btnCancel.SetActive(false);
                    btnContinue.SetActive(false);

                    btnRetry.SetActive(false);
                    btnPlayOffline.SetActive(false);
                    btnDecline.SetActive(false);
                    btnAccept.SetActive(false);
                    btnYes.SetActive(false);
                    btnNo.SetActive(false);
                    btnOkRight.SetActive(true);
                    btnGoFacebookPage.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Casting an int to an enum never fails in C#, so codes with no matching name simply fall to
    /// the default text. Only ERROR_FRIEND_BLOCK_MY_ACCOUNT gets the other message.
    /// </summary>
    string GetFriendBusyText(int errorCode)
    {
        switch ((COMMON_ERROR_CODE)errorCode)
        {
            case COMMON_ERROR_CODE.ERROR_FRIEND_BLOCK_MY_ACCOUNT:
                return Localization.instance.Get("PopupFail_LabelSorry_GameMatchPlayer");            

            default:                
                return Localization.instance.Get("PopupFail_LabelSorry");                
        }
    }

    /// <summary>
    /// Runs the affirmative callback if one is stored, then calls Out even when there is none. The
    /// callback runs first, so it executes before Out.
    /// </summary>
    void Ok()
    {
        if (m_ok != null)
            m_ok();

        Out();
    }

    /// <summary>
    /// Same pattern for the negative side. The callback, if any, runs first, and Out is called in
    /// every case.
    /// </summary>
    void Cancel()
    {
        if (m_cancel != null)
            m_cancel();

        Out();
    }

    /// <summary>
    /// Unlike Ok and Cancel, this does not call Out, and nothing here deactivates the button, so
    /// each further press runs the delegate again.
    /// </summary>
    void ButtonToDo()
    {
        if (m_buttonToDo != null)
            m_buttonToDo();
    }

    /// <summary>
    /// Checks the clicked object against each button field in turn; the first match decides, and an
    /// object that matches none of the twelve is ignored. The centered OK, centered Continue,
    /// Continue, Retry, Accept, Yes and right-side OK buttons go to Ok. Cancel, Play Offline,
    /// Decline and No go to Cancel, and the page button goes to ButtonToDo.
    /// </summary>
    void OnClickFunction(UnityEngine.GameObject go)
    {
        if (go == btnOkCenter)
        {
            Ok();
        }
        else if (go == btnContinueCenter)
        {
            Ok();
        }
        else if (go == btnCancel)
        {
            Cancel();
        }
        else if (go == btnContinue)
        {
            Ok();
        }
        else if (go == btnRetry)
        {
            Ok();
        }
        else if (go == btnPlayOffline)
        {
            Cancel();
        }
        else if (go == btnDecline)
        {
            Cancel();
        }
        else if (go == btnAccept)
        {
            Ok();
        }
        else if (go == btnYes)
        {
            Ok();
        }
        else if (go == btnNo)
        {
            Cancel();
        }
        else if (go == btnOkRight)
        {
            Ok();
        }
        else if (go == btnGoFacebookPage)
        {
            ButtonToDo();
        }
    }

    /// <summary>
    /// Builds a JavaScript window.open call with String.Format and passes it to
    /// Application.ExternalEval, which evaluates script in the web page hosting the player. The
    /// second window.open argument is the target window name. It is reached only as m_buttonToDo,
    /// set by OpenServerMaintenance.
    /// </summary>
    void OpenFacebookPage()
    {
        UnityEngine.Application.ExternalEval(String.Format("window.open('{0}','Windowtitle')", "http://www.facebook.com/000000000000000"));
    }
}
