using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Settings, language, notices and events, age check.
public class SettingsTests
{
	// The player taps the option button of the main menu's bottom bar: the settings popup and its pages.
	static PanelSetting OpenSettings(TestGame game)
	{
		// Waits up to 100 frames for the button to show and clicks it. After five frames it
		// expects the settings panel to be the top popup; the cast holds only while panelSettings
		// is a PanelSetting.
		GameObject button = PrefabManager.Instance.panelBottomMenu.btnOption;
		Assert.True(game.RunUntil(() => button.activeInHierarchy, 100), "the option button");
		Assert.True(UICamera.Click(button));
		game.Run(5);
		PanelSetting settings = (PanelSetting)OptionManager.Instance.panelSettings;
		Assert.Equal(settings, UIPopupPanelManager.CurrentMainPopupPanel);
		return settings;
	}

	static float MenuMusicVolume()
	{
		// The tests treat the music of the first phaseInfo entry as the main menu's.
		return AudioManager.Instance.GetVolume(PhaseManager.Instance.phaseInfo[0].bgmAudioClip);
	}

	static string StoredOption(TestGame game, string uid)
	{
		// Returns option 0 of the server's copy of the account, or null while the server holds
		// none.
		string value = null;
		game.web.WithAccount(uid, a => value = a.Options.ContainsKey(0) ? a.Options[0] : null);
		return value;
	}

	[Fact]
	public void SettingsAreSavedAppliedAndTheChallengeBlockGoesToTheServer()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			CanvasPage.FacebookId = "";   // a guest
			string uid = game.ToMainMenu();
			// Before any change the menu music plays at volume 1.
			Assert.True(AudioManager.Instance.IsPlaying(PhaseManager.Instance.phaseInfo[0].bgmAudioClip));
			Assert.Equal(1f, MenuMusicVolume());

			PanelSetting settings = OpenSettings(game);
			PanelSettingsGameOptions options = settings.GetComponentInChildren<PanelSettingsGameOptions>();
			Assert.True(options.checkboxOutgameBGM.isChecked);
			Assert.True(options.checkboxGameMatch.isChecked);

			// Unticking the menu music mutes it at once and stores 1 under OutgameBGM, so a 1
			// there means off. Unticking the match checkbox is what sets the server's option 0 to
			// "False".
			UICamera.Click(options.checkboxOutgameBGM.gameObject);
			UICamera.Click(options.checkboxGameMatch.gameObject);
			Assert.Equal(0f, MenuMusicVolume());
			Assert.Equal(1, PlayerPrefs.GetInt("OutgameBGM"));
			// The test allows up to 300 frames for the request to reach the server.
			Assert.True(game.RunUntil(() => StoredOption(game, uid) == "False", 300), "ChangeActorOption reached the server");

			PanelSettingsInfo info = settings.GetComponentInChildren<PanelSettingsInfo>();
			Assert.Equal("Version " + ClientVersion.ClientVersionText, info.labelGameVersion.text);
			UICamera.Click(info.btnQNA);
			// The Q&A button opens a script carrying the uid in URL-encoded parentheses, %28 and
			// %29.
			Assert.Contains(Application.opened, script => script.Contains("%28" + uid + "%29"));
			Assert.Equal("Not signed in", settings.GetComponentInChildren<PanelSettingsAccount>().labelLogin.text);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void ChosenLanguageReloadsTheTablesAndStaysAfterARestart()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			CanvasPage.FacebookId = "";   // a guest
			game.ToMainMenu();
			// Stage 3's name comes from the loaded tables, so it shows which language they are in.
			Assert.Equal("Caribbean", StageInfoManager.Instance.GetStageInfo(3).name);
			PanelSettingsGameOptions options = OpenSettings(game).GetComponentInChildren<PanelSettingsGameOptions>();
			Assert.True(UICamera.Click(options.btnLanguageChange));
			game.Run(5);

			PanelPopupLanguage popup = PopupUI.Instance.panelPopupLanguage;
			PanelPopupLanguageSlot[] slots = popup.langSelectUiGrid.GetComponentsInChildren<PanelPopupLanguageSlot>();
			// The popup lists the two languages with text, and the current one, English, is marked
			// in use.
			Assert.Equal(new[] { "English", "French" }, Array.ConvertAll(slots, s => s.GetLanguage()));
			Assert.True(slots[0].goUse.activeSelf);
			UICamera.Click(slots[1].btnSlot);
			UICamera.Click(popup.btnAccept);
			// Accepting reloads through the main menu phase, after which stage names and UI labels
			// are French.
			game.RunToPhase(CommonDefine.Phase.Mainmenu);

			Assert.Equal("French", Localization.instance.currentLanguage);
			Assert.Equal("Caraïbes", StageInfoManager.Instance.GetStageInfo(3).name);
			Assert.Equal("Non connecté", OpenSettings(game).GetComponentInChildren<PanelSettingsAccount>().labelLogin.text);

			// After a restart the choice still holds, and the design-data localization table is
			// French as well.
			game.Restart();
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			Assert.Equal("French", Localization.instance.currentLanguage);
			Assert.Equal("Défi de la semaine", DesignDataLocalization.Instance.Get("RefLabel1_Stage18"));
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void NoticeShowsFromTheThirdConnectionOnceADayAndLeadsWhereItSays()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			// The setup adds a roulette notice plus a main event; while the notice shows, the main
			// event's popup is still allowed.
			game.web.AddNotice((int)CommonDefine.NoticeMove.Roulette, false);
			game.web.SetMainEvent((int)BowlingKingWebCommon.EPOPUP_TYPE.Normal, 0);
			// A count of 2 before this start makes it the third connection.
			PlayerPrefs.SetInt("ConnectCount", 2);
			string uid = game.web.CreateAccount();
			game.web.WithAccount(uid, a => a.NextFreeSlotMachine = DateTime.Now.AddHours(1));
			AccountManager.Instance.SetUID(uid);
			game.Restart();

			// The notice opens while the client is still in the title phase, and "lnt" records
			// today's day count as the day it was shown.
			Assert.True(game.RunUntil(() => PanelPopupNotice.IsPopup), "the notice" + TestGame.Errors());
			Assert.Equal(CommonDefine.Phase.Title, TestGame.Phase);
			PanelPopupNotice notice = PrefabManager.Instance.panelPopupNotice;
			Assert.NotNull(notice.texNotice.mainTexture);
			Assert.Equal(Utility.DayCount(), PlayerPrefs.GetInt("lnt"));
			Assert.True(PopupUI.Instance.CanOpenMainEventPopup);
			Assert.True(game.RunUntil(() => PopupUI.Instance.MainPopupTexture != null, 100), "the main event's image");

			UICamera.Click(notice.btnGo);
			// The notice's go button leads to the roulette minigame phase, the target set at the
			// top.
			game.RunToPhase(CommonDefine.Phase.MinigameRullet);

			// The next start is the fourth connection on the same day, so the notice stays closed.
			game.Restart();
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			game.Run(10);
			Assert.Equal(4, AccountManager.Instance.ConnectCount);
			Assert.False(PanelPopupNotice.IsPopup);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	// A login that announces a main event: the main menu opens its popup, with the event's image.
	[Fact]
	public void TheLoginsMainEventOpensOnTheMainMenu()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.web.SetMainEvent((int)BowlingKingWebCommon.EPOPUP_TYPE.Normal, 0);
			game.ToMainMenu();
			PanelPopupMainEvent popup = PopupUI.Instance.panelPopupMainEvent;
			// The event's popup comes up over the main menu and shows the normal button for an
			// event of type Normal.
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == popup, 100), "the main event" + TestGame.Errors());
			Assert.True(popup.btnNormal.activeSelf);
			Assert.False(PopupUI.Instance.CanOpenMainEventPopup);
			Assert.True(game.RunUntil(() => popup.m_txtImage.mainTexture != null, 100), "the event's image");
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void RatingTheGamePaysTheRateRewardOnce()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu();
			long chips = AccountManager.Instance.Chip;
			// The player rates twice. Each time the popup offers 500 chips and closes after the
			// tap, yet the chips rise by 500 only once, on both client and server.
			for (int i = 0; i < 2; i++)
			{
				PopupUI.Instance.OpenRatePopup();
				game.Run(2);
				PanelPopupRate rate = PopupUI.Instance.panelPopupRate;
				Assert.Equal("500", rate.labelChip.text);
				UICamera.Click(rate.btnRate);
				Assert.True(game.RunUntil(() => !rate.gameObject.activeSelf, 300), "the rate popup closes");
				game.Run(30);
			}
			Assert.Equal(chips + 500, AccountManager.Instance.Chip);
			Assert.Equal(chips + 500, game.Account(uid).Chip);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void AnAdultAnswerIsStoredAndCallsBack()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			int calls = 0;
			// With no stored answer, the check returns false and opens the age picker, which
			// starts at 14; the callback waits for an answer.
			Assert.False(PhaseManager.Instance._CheckAge.CheckAdultUser(() => calls++));
			game.Run(2);
			PanelCheckAge picker = PopupUI.Instance.panelCheckAge;
			Assert.Equal(picker, UIPopupPanelManager.CurrentMainPopupPanel);
			Assert.Equal("14", picker.labelAge.text);

			// Four taps of plus from 14, then OK, is an adult answer: the callback runs once and
			// the picker closes.
			for (int i = 0; i < 4; i++) UICamera.Click(picker.btnPlus);
			UICamera.Click(picker.btnOk);
			game.Run(2);
			Assert.Equal(1, calls);
			Assert.False(picker.gameObject.activeSelf);
			// Once the answer is stored, the check returns true at once and does not call the new
			// callback.
			Assert.True(PhaseManager.Instance._CheckAge.CheckAdultUser(() => calls++));
			Assert.Equal(1, calls);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void SettingsSurviveARestartAndTheServerKeepsTheChallengeBlock()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu();
			PanelSettingsGameOptions options = OpenSettings(game).GetComponentInChildren<PanelSettingsGameOptions>();
			// Three options are turned off; sound is left on as the control that must stay checked
			// after the restart.
			UICamera.Click(options.checkboxOutgameBGM.gameObject);
			UICamera.Click(options.checkboxVoice.gameObject);
			UICamera.Click(options.checkboxGameMatch.gameObject);
			Assert.True(game.RunUntil(() => StoredOption(game, uid) == "False", 300));

			// The challenge block is also the server's: a device that never saved it gets it at login.
			PlayerPrefs.DeleteKey("challenge");
			game.Restart();
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			game.Run(2);
			// The stored settings are applied at start: the menu music is muted before the
			// settings panel opens.
			Assert.Equal(0f, MenuMusicVolume());
			options = OpenSettings(game).GetComponentInChildren<PanelSettingsGameOptions>();
			Assert.False(options.checkboxOutgameBGM.isChecked);
			Assert.False(options.checkboxVoice.isChecked);
			Assert.True(options.checkboxSound.isChecked);
			Assert.False(options.checkboxGameMatch.isChecked);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void ADeviceLanguageWithoutTextShowsTheKeys()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			// The tables have no German text, so the language is still German but labels show
			// their keys.
			Application.systemLanguage = SystemLanguage.German;
			CanvasPage.FacebookId = "";   // a guest
			game.ToMainMenu();
			Assert.Equal("German", Localization.instance.currentLanguage);
			Assert.Equal("Settings_NoLogin", OpenSettings(game).GetComponentInChildren<PanelSettingsAccount>().labelLogin.text);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void TwoUnderAgeAnswersLockTheCheckForFourHours()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			CheckAge check = PhaseManager.Instance._CheckAge;
			PanelPopupFail message = PopupUI.Instance.panelPopupFail;
			int calls = 0;
			check.CheckAdultUser(() => calls++);
			game.Run(2);
			PanelCheckAge picker = PopupUI.Instance.panelCheckAge;

			// OK at the starting age is an under-age answer. The first time it only asks the
			// player to check the date, keeps the picker open and stores no lock time.
			UICamera.Click(picker.btnOk);
			game.Run(2);
			Assert.Equal("Please check your date of birth.", message.labelCheckAge.text);
			UICamera.Click(message.btnOkCenter);
			game.Run(2);
			Assert.True(picker.gameObject.activeSelf);
			Assert.Equal("0", PlayerPrefs.GetString("CheckAgeTime", "0"));

			// The second under-age answer closes the picker and starts the four-hour lock.
			UICamera.Click(picker.btnOk);
			game.Run(2);
			Assert.Equal("You cannot play now. Please try again in 4 hours.", message.labelCheckAge.text);
			Assert.False(picker.gameObject.activeSelf);
			UICamera.Click(message.btnOkCenter);
			game.Run(2);

			// Within the four hours only the wait message opens.
			PlayerPrefs.SetString("CheckAgeTime", DateTime.Now.AddHours(-3).AddMinutes(-30).AddSeconds(-30).ToString());
			Assert.False(check.CheckAdultUser(() => calls++));
			game.Run(2);
			Assert.Equal("Please try again in 0h 29m.", message.labelCheckAge.text);
			Assert.False(picker.gameObject.activeSelf);
			UICamera.Click(message.btnOkCenter);
			game.Run(2);

			// Exactly four hours on, the picker opens again; no answer was ever adult, so the
			// callback never ran.
			PlayerPrefs.SetString("CheckAgeTime", DateTime.Now.AddHours(-4).ToString());
			Assert.False(check.CheckAdultUser(() => calls++));
			game.Run(2);
			Assert.True(picker.gameObject.activeSelf);
			Assert.Equal(0, calls);
			Assert.False(check.IsAdultUser());
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void ASignedInPlayerSeesTheCrossPromotionBannerAndItsTapReachesTheServer()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			// The setup adds a promotion running from an hour ago until tomorrow on the
			// "ios,facebook" platforms, and a Facebook-signed-in player.
			game.web.AddPromotion("lanes2", DateTime.Now.AddHours(-1), DateTime.Now.AddDays(1), "ios,facebook");
			string uid = game.FacebookAccount("fb-ann", "Ann");
			game.StartSignedIn(uid);
			PanelPopupCrossPromotion banner = PopupUI.Instance.panelPopupCrossPromotion;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == banner && banner.texImage.mainTexture != null, 300), "the banner" + TestGame.Errors());

			Assert.True(UICamera.Click(banner.btnImage));
			// Tapping the image opens a script with the promotion's path and sends one "Regist:1"
			// event to the server's account, after which the banner closes.
			Assert.Contains(Application.opened, script => script.Contains("/promotion/lanes2"));
			List<string> events = null;
			Assert.True(game.RunUntil(() => { game.web.WithAccount(uid, a => events = new List<string>(a.PromotionEvents)); return events.Count > 0; }, 300), "the event request");
			Assert.Equal(new[] { "Regist:1" }, events);
			Assert.True(game.RunUntil(() => !banner.gameObject.activeSelf, 100), "the banner closes");
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void TheCrossPromotionBannerOpensOnceADay()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.web.AddPromotion("lanes2", DateTime.Now.AddHours(-1), DateTime.Now.AddDays(1), "facebook");
			string uid = game.FacebookAccount("fb-ann", "Ann");
			game.StartSignedIn(uid);
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel is PanelPopupCrossPromotion, 300), "the banner" + TestGame.Errors());

			// A second signed-in start on the same day reaches the main menu, and 30 frames later
			// the banner is still not the top popup.
			game.StartSignedIn(uid);
			Assert.True(game.RunUntil(() => TestGame.MainMenu._activeSelf && !TestGame.MainMenu.IsInOrOutAnimationPlaying), "the main menu");
			game.Run(30);
			Assert.False(UIPopupPanelManager.CurrentMainPopupPanel is PanelPopupCrossPromotion);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}
}
