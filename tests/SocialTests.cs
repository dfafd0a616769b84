using MelmeRen;
using StandIn;
using UnityEngine;
using Xunit;

// Friends, gifts, Facebook. The player is signed in by the host's canvas page (CanvasPage); Bella, Ace
// and Carl are the game server's automatic players (Facebook ids "fb-" + name).
public class SocialTests
{
	/// <summary>
	/// Waits until the main menu is the current main popup, because a click on its friends button
	/// before then has no effect. It then returns the panel the click opens.
	/// </summary>
	static PanelPlayWithFriends OpenFriends(TestGame game)
	{
		Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == TestGame.MainMenu));
		Assert.True(UICamera.Click(TestGame.MainMenu.btnPlayWithFriends));
		return PlayWithFriendsUI.Instance.panelMain;
	}

	// The grid's child of that name (Transform.Find would give a placeholder a blank one), once it is there.
	static Transform Child(UIGrid grid, string name)
	{
		// Only direct children are searched. The first one with a matching name wins, and the
		// method returns null when there is none, which the callers use to test that a slot is
		// absent.
		foreach (Transform child in grid.transform)
		{
			if (child.name == name) return child;
		}
		return null;
	}

	static T Slot<T>(TestGame game, UIGrid grid, string name) where T : Component
	{
		// Waits up to 300 frames, because grids fill only after the server answers. The slot is
		// then looked up a second time, since the loop only proves it exists.
		Assert.True(game.RunUntil(() => Child(grid, name) != null, 300), "no slot " + name + TestGame.Errors());
		return Child(grid, name).GetComponent<T>();
	}

	// The stamina gift popup, as the buttons that ask for it call it (PanelMySingleInfo's, the stamina-needed
	// popup's, a weekly challenge friend's): in this build they sit on the weekly challenge map or are hidden.
	static PanelPopupFriendStamina OpenStaminaGifts(TestGame game)
	{
		// The same request with true as its first argument opens the gift list instead, as the
		// gifts test shows.
		SelroTo.Instance.GiftBoxInfoReq(false, true);
		PanelPopupFriendStamina popup = PopupUI.Instance.panelPopupFriendStamina;
		Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == popup, 300), "stamina popup" + TestGame.Errors());
		return popup;
	}

	[Fact]
	public void FriendsScreenListsFriendsOnlineAndAddsAPlayerFoundBySearch()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			// Bella is handed in as a canvas page friend in "id,name" form, so her slot appears
			// without any friend request.
			game.StartSignedIn(game.FacebookAccount("fb-ann", "Ann"), "fb-Bella,Bella");
			PanelPlayWithFriends friends = OpenFriends(game);

			// A slot's name is a prefix followed by the friend's name or id. The tests wait for
			// the full name, so a changed prefix counts as a different slot.
			PanelPlayWithFriendsFriendListSlot bella = Slot<PanelPlayWithFriendsFriendListSlot>(game, friends.friendListUiGrid, "Block1Connect1Bella");
			Assert.Equal("Bella", bella.lblUsername.text);
			Assert.True(bella.goWiFiOn.activeSelf);

			Assert.True(UICamera.Click(friends.btnSearchNew));
			PanelPopupSearchNew search = PopupUI.Instance.panelPopupSearchNew;
			Assert.True(UICamera.Click(search.inputSearch.gameObject));
			// The search text "ac" is only part of Ace's name, so the search matches on a part of
			// the name.
			search.inputSearch.text = "ac";
			Input.PressKey(KeyCode.Return);
			Assert.True(UICamera.Click(Slot<PanelPopupSearchNewPlayerSlot>(game, search.searchUseruiGrid, "Ace").btnAddFriends));

			Slot<PanelPlayWithFriendsFriendListSlot>(game, friends.friendListUiGrid, "Block1Connect1Ace");
			Assert.True(PopupUI.Instance.panelPopupFail.objAddFriendRequest.activeSelf);
			// Two accepted friends means Bella from the page plus Ace, whom the add made a friend
			// at once rather than leaving a request pending.
			Assert.Equal(2, FriendManager.Instance.FriendInfos.FindAll(f => f.isAccept).Count);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void AnsweringAFriendRequestAddsTheFriendOrDropsTheRequest()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.FacebookAccount("fb-ann", "Ann");
			// Carl and Ace have asked to be friends.
			game.gameServer.PlayerOf(uid).friends["Carl"] = new GameServer.Friendship();
			// A Friendship left at its defaults, with accepted not set as it is in the blocking
			// test, stands for a request the player has not answered yet.
			game.gameServer.PlayerOf(uid).friends["Ace"] = new GameServer.Friendship();
			game.StartSignedIn(uid);
			PanelPlayWithFriends friends = OpenFriends(game);
			PanelPopupFail popup = PopupUI.Instance.panelPopupFail;

			Assert.True(UICamera.Click(Slot<PanelPlayWithFriendsAddFriendsSlot>(game, friends.addFriendsUiGrid, "Carl").btnAddFriends));
			Assert.True(UICamera.Click(popup.btnAccept));
			Slot<PanelPlayWithFriendsFriendListSlot>(game, friends.friendListUiGrid, "Block1Connect1Carl");
			Assert.True(UICamera.Click(Slot<PanelPlayWithFriendsAddFriendsSlot>(game, friends.addFriendsUiGrid, "Ace").btnAddFriends));
			Assert.True(UICamera.Click(popup.btnDecline));
			// Declining removes Ace's slot. Once the request grid is empty, the request table is
			// hidden as well.
			Assert.True(game.RunUntil(() => friends.addFriendsUiGrid.transform.childCount == 0, 300));

			Assert.Null(FriendManager.Instance.GetFriendInfo("Ace"));
			Assert.True(FriendManager.Instance.GetFriendInfo("Carl").isAccept);
			Assert.Null(Child(friends.friendListUiGrid, "Block1Connect1Ace"));
			Assert.False(friends.addFriendTable.activeSelf);
		}
	}

	[Fact]
	public void ABlockedFriendDropsOutOfTheBlockedPlayersList()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string ann = game.FacebookAccount("fb-ann", "Ann"), ben = game.FacebookAccount("fb-ben", "Ben");
			// Both sides are keyed by uid and marked accepted, so Ann and Ben are friends before
			// either of them starts.
			game.gameServer.PlayerOf(ann).friends[ben] = new GameServer.Friendship { accepted = true };
			game.gameServer.PlayerOf(ben).friends[ann] = new GameServer.Friendship { accepted = true };
			game.StartSignedIn(ann);
			PanelPlayWithFriends friends = OpenFriends(game);
			// The edit button has to be clicked before the slot's delete button can be used.
			Assert.True(UICamera.Click(friends.btnEdit));
			Assert.True(UICamera.Click(Slot<PanelPlayWithFriendsFriendListSlot>(game, friends.friendListUiGrid, "Block1Connect2" + ben).btnDelete));
			// Blocked, Ben stays in Ann's list with only the unblock button.
			Assert.True(Slot<PanelPlayWithFriendsFriendListSlot>(game, friends.friendListUiGrid, "Block2Connect2" + ben).btnNotAllow.activeSelf);

			game.StartSignedIn(ben);
			friends = OpenFriends(game);
			// A fixed number of frames is run here, because a wait cannot show that a slot never
			// arrives.
			game.Run(10);
			Assert.Equal(0, friends.friendListUiGrid.transform.childCount);
			Assert.Null(FriendManager.Instance.GetFriendInfo(ann));
		}
	}

	[Fact]
	public void GiftsSendAndAskAFriendForStaminaAndTakeWhatArrives()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.FacebookAccount("fb-ann", "Ann");
			// Stamina starts at 2 so that taking one gift gives a checkable 3.
			game.web.WithAccount(uid, a => a.Stamina = 2);
			game.StartSignedIn(uid, "fb-Bella,Bella");
			PanelPopupFriendStamina popup = OpenStaminaGifts(game);
			PanelPlayerStaminaSlot bella = popup.uiGrid.transform.GetChild(0).GetComponent<PanelPlayerStaminaSlot>();
			Assert.Equal("Bella", bella.m_LbName.text);

			Assert.True(UICamera.Click(bella.btnSendStamina));
			Assert.True(game.RunUntil(() => bella.btnSendStaminaOff.activeSelf, 300));
			Assert.False(GiftBoxManager.Instance.CanSendStamina("Bella"));
			// Bella answers the ask by sending stamina.
			Assert.True(UICamera.Click(bella.btnRequestStamina));
			// Asking Bella makes her send stamina, which arrives as the single entry in the
			// player's gift box.
			Assert.True(game.RunUntil(() => GiftBoxManager.Instance.DicMyGiftBox.Count == 1, 300), "asked" + TestGame.Errors());
			Assert.True(bella.btnRequestStaminaOff.activeSelf);

			// The gift list, as the bottom bar's gift box button (hidden in this build) asks for it.
			SelroTo.Instance.GiftBoxInfoReq(true, true);
			PanelPopupGiftList list = PopupUI.Instance.panelPopupGiftList;
			PanelGiftSlot gift = Slot<PanelGiftSlot>(game, list.m_PanelInfoBox.uiGrid, "000");
			Assert.Equal("Bella", gift.m_LabelName.text);
			Assert.True(UICamera.Click(gift.btnOpen));

			Assert.True(game.RunUntil(() => GiftBoxManager.Instance.DicMyGiftBox.Count == 0, 300), "taken" + TestGame.Errors());
			// 2 + 1 = 3, on the client and in the web server's stored account alike.
			Assert.Equal(3, AccountManager.Instance.Stamina);
			Assert.Equal(3, game.Account(uid).Stamina);
			Assert.Equal(0, list.m_PanelInfoBox.uiGrid.transform.childCount);
			Assert.Equal(PopupUI.Instance.panelPopupGiftbox, UIPopupPanelManager.CurrentMainPopupPanel);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void AGiftCannotBeSentAgainInsideItsCooldown()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string ann = game.FacebookAccount("fb-ann", "Ann"), ben = game.FacebookAccount("fb-ben", "Ben");
			// Calling PlayerOf here gives Ben a game server player, so the sent gift lands in his
			// server gift box.
			game.gameServer.PlayerOf(ben);   // Ben has played here
			game.StartSignedIn(ann, "fb-ben,Ben");
			PanelPlayerStaminaSlot slot = OpenStaminaGifts(game).uiGrid.transform.GetChild(0).GetComponent<PanelPlayerStaminaSlot>();
			Assert.True(UICamera.Click(slot.btnSendStamina));
			Assert.True(game.RunUntil(() => game.gameServer.PlayerOf(ben).giftBox.Count == 1, 300));

			// The next start learns the cooldown from the server: the send button stays off.
			game.StartSignedIn(ann, "fb-ben,Ben");
			slot = OpenStaminaGifts(game).uiGrid.transform.GetChild(0).GetComponent<PanelPlayerStaminaSlot>();
			Assert.True(slot.btnSendStaminaOff.activeSelf);
			Assert.False(slot.btnSendStamina.activeSelf);

			// Sent again all the same (another device), the server refuses it.
			SelroTo.Instance.GiftBoxSendReq(ben, RewardType.Stamina);
			PanelPopupFail fail = PopupUI.Instance.panelPopupFail;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == fail, 300));
			Assert.Equal("ERROR_GIFT_BOX_CANT_SEND_EXIST_SEND_GIFT_HISTORY", fail.labelServerMessageMessage.text);
			Assert.Single(game.gameServer.PlayerOf(ben).giftBox);
		}
	}

	[Fact]
	public void FacebookButtonsAnswerNotSignedInUntilThePageSignsThePlayerIn()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			// The page's id setting empty: a guest.
			CanvasPage.FacebookId = "";
			string uid = game.ToMainMenu();
			PanelPopupFriendStamina popup = OpenStaminaGifts(game);
			Assert.True(UICamera.Click(popup.btnFacebookLogin));
			// Five frames are enough for a sign-in attempt to show. The input defence being off
			// means nothing is left waiting for an answer.
			game.Run(5);
			Assert.False(UIPopupPanelManager.IsActiveInputDefence);
			Assert.True(popup.btnFacebookLogin.activeSelf);
			Assert.False(AccountManager.Instance.IsFacebookLogin);

			// The next start, the page signs the player in: the account is joined to the Facebook id.
			CanvasPage.FacebookId = "fb-new";
			CanvasPage.Name = "Nia";
			// Restart is used here, not ToMainMenu, so the stored uid is kept and the same account
			// is the one joined to the new id.
			game.Restart();
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			Assert.Equal(uid, AccountManager.Instance.UID);
			Assert.Equal("fb-new", AccountManager.Instance.FacebookID);
			Assert.Equal("fb-new", game.Account(uid).FacebookId);
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == TestGame.MainMenu));
			Assert.True(TestGame.MainMenu.btnPlayWithFriends.activeSelf);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void FacebookSignInSwitchesToTheAccountTheWebServerNames()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string owner = game.FacebookAccount("fb-kim", "Kim");
			CanvasPage.FacebookId = "fb-kim";
			CanvasPage.Name = "Kim";
			// ToMainMenu creates a new guest account and selects it, but the page's Facebook id
			// belongs to Kim's account, and that is the account the game ends up using.
			string guest = game.ToMainMenu();

			Assert.Equal(owner, AccountManager.Instance.UID);
			Assert.Equal("fb-kim", AccountManager.Instance.FacebookID);
			Assert.True(AccountManager.Instance.IsFacebookAccount);
			// The guest account stays unjoined: its FacebookId is still the empty string.
			Assert.Equal("", game.Account(guest).FacebookId);
			Assert.Equal(SelroTo.NetState.Login, SelroTo.Instance.CurrentNetState);
		}
	}
}
