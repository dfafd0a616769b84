/*
 * Binds the game option checkboxes to OptionManager. On each enable, every checkbox is loaded from
 * the manager's current value before its change handler is attached. Any state change raised by
 * that loading therefore never reaches the handlers. OnDisable detaches the same handlers, so
 * repeated enable/disable cycles never stack duplicates. Each handler writes one option straight
 * back to the manager. The language button opens a separate popup.
 */
using UnityEngine;

public class PanelSettingsGameOptions : MonoBehaviour
{
	#region Member Variables
	public UICheckbox checkboxIngameBGM;
	public UICheckbox checkboxOutgameBGM;
	public UICheckbox checkboxVoice;
	public UICheckbox checkboxSound;
	public UICheckbox checkboxPush;
    /// <summary>
    /// Bound to the block-challenge option, so checked means matches are blocked.
    /// </summary>
    public UICheckbox checkboxGameMatch;
    public GameObject btnLanguageChange;
	#endregion


	#region MonoSingletonPun Methods & Property
	void Awake()
	{
		UIEventListener.Get(btnLanguageChange).onClick = OnClickFunction;
	}

	void OnEnable()
	{
        checkboxIngameBGM.isChecked = OptionManager.Instance.IsIngameBGMOn;
		checkboxOutgameBGM.isChecked = OptionManager.Instance.IsOutgameBGMOn;
		checkboxVoice.isChecked = OptionManager.Instance.IsVoiceOn;
		checkboxSound.isChecked = OptionManager.Instance.IsSoundOn;
		checkboxPush.isChecked = OptionManager.Instance.IsPushOn;
        checkboxGameMatch.isChecked = OptionManager.Instance.IsBlockChallenge;

        // Handlers are attached only after the initial values are set.
        checkboxIngameBGM.onStateChange += OnIngameBGMStateChange;
		checkboxOutgameBGM.onStateChange += OnOutgameBGMStateChange;
		checkboxVoice.onStateChange += OnVoiceStateChange;
		checkboxSound.onStateChange += OnSoundStateChange;
		checkboxPush.onStateChange += OnPushStateChange;
        checkboxGameMatch.onStateChange += OnGameMatchStateChange;
	}

	/// <summary>
	/// Must mirror the subscriptions in OnEnable one for one.
	/// </summary>
	void OnDisable()
	{
		checkboxIngameBGM.onStateChange -= OnIngameBGMStateChange;
		checkboxOutgameBGM.onStateChange -= OnOutgameBGMStateChange;
		checkboxVoice.onStateChange -= OnVoiceStateChange;
		checkboxSound.onStateChange -= OnSoundStateChange;
		checkboxPush.onStateChange -= OnPushStateChange;
        checkboxGameMatch.onStateChange -= OnGameMatchStateChange;
	}
	#endregion
	#region CheckBox Event Listener
	void OnIngameBGMStateChange(bool state)
	{
		OptionManager.Instance.SetIngameBGM(state);
	}

	void OnOutgameBGMStateChange(bool state)
	{
		OptionManager.Instance.SetOutgameBGM(state);
	}

	void OnSoundStateChange(bool state)
	{
		OptionManager.Instance.SetSound(state);
	}

	void OnVoiceStateChange(bool state)
	{
		OptionManager.Instance.SetVoice(state);
	}

	void OnPushStateChange(bool state)
	{
        OptionManager.Instance.SetPush(state);        
    }

    void OnGameMatchStateChange(bool state)
    {
        OptionManager.Instance.SetBlockChallenge(state, true);        
    }
    #endregion

    #region Event Listener
    void OnClickFunction(GameObject go)
	{
		if (go == btnLanguageChange)
		{
			PopupUI.Instance.OpenLanguageChange();
		}
	}
	#endregion
}
