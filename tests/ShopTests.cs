using System;
using StandIn;
using UnityEngine;
using Xunit;

// The shop, reached from the main menu as a player reaches it: the bottom bar's equipment button opens
// the ball, pin and lane shop; a pin without the diamonds for it opens the diamond-needed popup, whose packs are
// real-money purchases; a ball without the chips for it opens the chip shop; hot deals show at the main menu.
public class ShopTests
{
	const int CandyPin = 2002, CometBall = 1002;

	// The bottom bar's equipment button opens the shop on its ball tab; answers the row of the ball.
	static PanelShopBallSlot OpenBallTab(TestGame game, int ballId)
	{
		Assert.True(UICamera.Click(PrefabManager.Instance.panelBottomMenu.btnInven));
		game.Run(2);
		int viewId = Array.Find(ShopInfoManager.Instance.GetBallProductInfo(), b => b.ballId == ballId).viewId;
		foreach (Transform row in PrefabManager.Instance.panelShopBall.panelShopBallTapBall.uiGrid.transform)
		{
			PanelShopBallSlot slot = row.GetComponent<PanelShopBallSlot>();
			if (slot.ViewID == viewId) return slot;
		}
		throw new Xunit.Sdk.XunitException("no row for ball " + ballId);
	}

	// The bottom bar's equipment button, then the shop's pin tab; answers the row of the pin.
	static PanelShopPinSlot OpenPinTab(TestGame game, int pinId)
	{
		Assert.True(UICamera.Click(PrefabManager.Instance.panelBottomMenu.btnInven));
		game.Run(2);
		PanelShopBall shop = PrefabManager.Instance.panelShopBall;
		Assert.True(UICamera.Click(shop.btnPin.gameObject));
		game.Run(2);
		foreach (Transform row in shop.panelShopBallTapPin.uiGrid.transform)
		{
			PanelShopPinSlot slot = row.GetComponent<PanelShopPinSlot>();
			if (slot.PinInfo.id == pinId) return slot;
		}
		throw new Xunit.Sdk.XunitException("no row for pin " + pinId);
	}

	// The pin's direct-buy button with too few diamonds opens the diamond-needed popup, and nothing is asked of
	// the server; the popup's pack is bought with real money: the billing service answers unpaid, the purchase
	// error shows, nothing is granted and nothing is left waiting.
	[Fact]
	public void UnpaidDiamondPackEndsInThePurchaseErrorWithNothingGranted()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu();
			PanelShopPinSlot candy = OpenPinTab(game, CandyPin);

			Assert.True(UICamera.Click(candy.m_BtnBuyGrp[0]));
			game.Run(2);
			PanelPopupDiamondNeeded needed = PrefabManager.Instance.panelPopupDiamondNeeded;
			Assert.Equal(needed, UIPopupPanelManager.CurrentMainPopupPanel);
			Assert.Equal(5, game.Account(uid).Diamond);
			Assert.DoesNotContain(game.Account(uid).Pins, p => p.Id == CandyPin);

			Assert.True(UICamera.Click(needed.panelShopProductSlotLeft.btnBuy));
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PopupUI.Instance.panelPopupFail, 300), "the purchase error" + TestGame.Errors());
			game.Run(2);

			Assert.True(PopupUI.Instance.panelPopupFail.objPurchaseError.activeSelf);
			Assert.Equal(5, game.Account(uid).Diamond);
			Assert.Equal(5, AccountManager.Instance.Diamond);
			Assert.Empty(game.Account(uid).Purchases);
			Assert.False(InAppManager.Instance.IsPlayPurchase);
			Assert.False(ShopManager.Instance.IsProcessing);
			Assert.False(PrefabManager.Instance.panelPopupIng._activeSelf);
			Assert.Empty(Engine.Exceptions);
		}
	}

	// Only when the billing service answers paid (this test's own switch) is the pack granted: the diamonds reach
	// the account and the client, the popup closes, and the pin is then bought with them and held active.
	[Fact]
	public void PaidDiamondPackIsGrantedAndBuysThePin()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu();
			PanelShopPinSlot candy = OpenPinTab(game, CandyPin);
			Assert.True(UICamera.Click(candy.m_BtnBuyGrp[0]));
			game.Run(2);
			PanelPopupDiamondNeeded needed = PrefabManager.Instance.panelPopupDiamondNeeded;

			FB.Canvas.AnswerPaid = true;
			try
			{
				Assert.True(UICamera.Click(needed.panelShopProductSlotRight.btnBuy));
				Assert.True(game.RunUntil(() => AccountManager.Instance.Diamond == 125, 300), "the diamonds" + TestGame.Errors());
			}
			finally
			{
				FB.Canvas.AnswerPaid = false;
			}
			game.Run(2);
			Assert.Equal(125, game.Account(uid).Diamond);
			Assert.Equal(1, game.Account(uid).Purchases[needed.panelShopProductSlotRight.m_cashShopInfo.id]);
			Assert.False(needed._activeSelf);
			Assert.False(InAppManager.Instance.IsPlayPurchase);

			Assert.True(UICamera.Click(candy.m_BtnBuyGrp[0]));
			Assert.True(game.RunUntil(() => EquipmentManager.Instance.IsMyCollectEquipment(CandyPin), 300), "the pin" + TestGame.Errors());
			game.Run(2);
			Assert.Equal(95, AccountManager.Instance.Diamond);
			Assert.Equal(95, game.Account(uid).Diamond);
			Assert.True(game.Account(uid).Pins.Find(p => p.Id == CandyPin).Active);
			Assert.Equal(PrefabManager.Instance.panelPopupTierGetCongratulations, UIPopupPanelManager.CurrentMainPopupPanel);
			Assert.Empty(Engine.Exceptions);
		}
	}

	// The ball tab lists the balls the shop sells for chips with their prices; buying one takes its price from
	// the account's chips, selecting it equips it, and closing the shop sends what changed.
	[Fact]
	public void BallBoughtForChipsIsEquipped()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a => { a.Level = 7; a.Chip = 50000; });
			PanelShopBallSlot comet = OpenBallTab(game, CometBall);
			Assert.Equal(2, PrefabManager.Instance.panelShopBall.panelShopBallTapBall.uiGrid.transform.childCount);
			Assert.Equal("20,000", comet.labelPrice.text);

			Assert.True(UICamera.Click(comet.btnBuy));
			Assert.True(game.RunUntil(() => EquipmentManager.Instance.IsMyBall(CometBall), 300), "the ball" + TestGame.Errors());
			game.Run(2);
			Assert.Equal(30000, AccountManager.Instance.Chip);
			Assert.Equal(30000, game.Account(uid).Chip);
			Assert.True(comet.btnSelect.activeSelf);

			Assert.True(UICamera.Click(comet.btnSelect));
			Assert.True(game.RunUntil(() => EquipmentManager.Instance.CurrentBallId == CometBall, 300), "equipped" + TestGame.Errors());
			game.Run(2);
			Assert.True(comet.inUse.activeSelf);
			Assert.True(game.Account(uid).Balls.Find(b => b.Id == CometBall).Equipped);

			Assert.True(UICamera.Click(PrefabManager.Instance.panelShopBackBtn.btnBack));
			game.Run(5);
			Assert.False(ShopUI.Instance.IsOpenShop);
			Assert.Empty(Engine.Exceptions);
		}
	}

	// A ball the chips do not cover is not asked for: its buy button opens the chip shop, which lists the chip
	// products, and the account keeps its chips.
	[Fact]
	public void BallWithoutEnoughChipsOpensTheChipShopInstead()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a => a.Level = 7);
			PanelShopBallSlot comet = OpenBallTab(game, CometBall);

			Assert.True(UICamera.Click(comet.btnBuy));
			PanelShopCategory chips = ShopUI.Instance.panelShopChip;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == chips, 300), "the chip shop" + TestGame.Errors());
			game.Run(2);

			Assert.Equal(CommonDefine.ProductType.Chip, chips.productType);
			Assert.Equal(2, chips.uiTable.transform.childCount);
			Assert.Equal(3000, game.Account(uid).Chip);
			Assert.DoesNotContain(game.Account(uid).Balls, b => b.Id == CometBall);
			Assert.False(EquipmentManager.Instance.IsMyBall(CometBall));
			Assert.Empty(Engine.Exceptions);
		}
	}

	// A player short of chips gets the starter pack's hot deal at the main menu, and a running shop event shows its
	// countdown there.
	[Fact]
	public void LowChipsBringTheStarterPackDealAndTheShopEventCountsDown()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.gameServer.AddShopEvent(201, DateTime.Now.AddMinutes(-1), DateTime.Now.AddHours(2));
			game.ToMainMenu(a => a.Chip = 500);
			game.Run(2);

			PanelPopupSpecialOfferPackage deal = PrefabManager.Instance.panelPopupSpecialOfferPackage;
			Assert.Equal(deal, UIPopupPanelManager.CurrentMainPopupPanel);
			Assert.Equal("Starter Pack", deal.labelName.text);
			Assert.DoesNotContain("PopupSpecialOfferPackage_", deal.labelLeftTime.text);
			Assert.True(ShopUI.Instance.bIsEvent);
			Assert.Equal(CommonDefine.ProductType.Chip, ShopUI.Instance.CurEventType);
			Assert.Matches("^01:59:[0-5][0-9]$", TestGame.MainMenu.m_LabelShopEventTime.text);
			Assert.Empty(Engine.Exceptions);
		}
	}

	// The deal shows once a day (its day show count): at the next start the same day it does not show again.
	[Fact]
	public void HotDealShownItsDailyCountIsNotShownAgainThatDay()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a => a.Chip = 500);
			game.Run(2);
			Assert.True(PanelPopupSpecialOfferPackage.IsPopup);

			AccountManager.Instance.SetUID(uid);
			game.Restart();
			game.RunToPhase(CommonDefine.Phase.Mainmenu);
			game.Run(5);
			Assert.False(PanelPopupSpecialOfferPackage.IsPopup);
			Assert.Equal(TestGame.MainMenu, UIPopupPanelManager.CurrentMainPopupPanel);
			Assert.Empty(Engine.Exceptions);
		}
	}

	// A match won on the candy pin's gain stage gives a piece of it (from the player's third game on, the piece
	// popup shows it); the popup's reselect costs the reselect table's diamonds and draws a piece again.
	[Fact]
	public void PieceWonOnTheGainStageOpensThePiecePopupAndIsReselectedForDiamonds()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			PlayerPrefs.SetInt("AllGamePlayCount", 3);
			string uid = game.ToMainMenu();
			MatchTests.StartOneOnOne(game, 2);
			for (int throws = 0; throws < 7; throws++) Play.Strike(game);
			game.RunToPhase(CommonDefine.Phase.GameResult);
			PanelPopupTierPieceGet popup = PopupUI.Instance.panelPopupTierPieceGet;
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == popup && popup.btnGetPiece.activeSelf, 300), "the piece popup" + TestGame.Errors());
			CollectEquipmentInfo candy = EquipmentManager.Instance.GetCollectEquipmentInfo(CandyPin);
			Assert.Equal(9, candy.RemainPieceCount);
			Assert.Equal(Localization.instance.Get("PanelPopupTierPieceGet_Collect", EquipmentManager.Instance.CurrentUnlockSlotNumber + 1, candy.Name), popup.labelCollect.text);
			Assert.Equal(Localization.instance.Get("NumberX", 5), popup.labelReselectCost.text);

			// The piece drawn again plays, and the next reselect costs the table's second price.
			Assert.True(UICamera.Click(popup.btnGetPiece));
			Assert.True(game.RunUntil(() => popup.labelReselectCost.text == Localization.instance.Get("NumberX", 10), 300), "the piece drawn again" + TestGame.Errors());
			Assert.Equal(0, AccountManager.Instance.Diamond);
			Assert.Equal(0, game.Account(uid).Diamond);
			Assert.InRange(game.Account(uid).Pins.Find(p => p.Id == CandyPin).Pieces.Replace("0", "").Length, 1, 2);
			Assert.Empty(Engine.Exceptions);
		}
	}
}
