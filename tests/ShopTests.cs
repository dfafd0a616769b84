using System;
using StandIn;
using UnityEngine;
using Xunit;

// Jobs 13-15, the shop, reached from the main menu as a player reaches it: the bottom bar's equipment button opens
// the ball, pin and lane shop; a pin without the diamonds for it opens the diamond-needed popup, whose packs are
// real-money purchases; a ball without the chips for it opens the chip shop; hot deals show at the main menu.
public class ShopTests
{
	const int CandyPin = 2002, CometBall = 1002;

	// The stored account (live: read its values when they are needed).
	static WebAccount Account(TestGame game, string uid)
	{
		WebAccount account = null;
		game.web.WithAccount(uid, a => account = a);
		return account;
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
			Assert.Equal(5, Account(game, uid).Diamond);
			Assert.DoesNotContain(Account(game, uid).Pins, p => p.Id == CandyPin);

			Assert.True(UICamera.Click(needed.panelShopProductSlotLeft.btnBuy));
			Assert.True(game.RunUntil(() => UIPopupPanelManager.CurrentMainPopupPanel == PopupUI.Instance.panelPopupFail, 300), "the purchase error" + TestGame.Errors());
			game.Run(2);

			Assert.True(PopupUI.Instance.panelPopupFail.objPurchaseError.activeSelf);
			Assert.Equal(5, Account(game, uid).Diamond);
			Assert.Equal(5, AccountManager.Instance.Diamond);
			Assert.Empty(Account(game, uid).Purchases);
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
			Assert.Equal(125, Account(game, uid).Diamond);
			Assert.Equal(1, Account(game, uid).Purchases[needed.panelShopProductSlotRight.m_cashShopInfo.id]);
			Assert.False(needed._activeSelf);
			Assert.False(InAppManager.Instance.IsPlayPurchase);

			Assert.True(UICamera.Click(candy.m_BtnBuyGrp[0]));
			Assert.True(game.RunUntil(() => EquipmentManager.Instance.IsMyCollectEquipment(CandyPin), 300), "the pin" + TestGame.Errors());
			game.Run(2);
			Assert.Equal(95, AccountManager.Instance.Diamond);
			Assert.Equal(95, Account(game, uid).Diamond);
			Assert.True(Account(game, uid).Pins.Find(p => p.Id == CandyPin).Active);
			Assert.Equal(PrefabManager.Instance.panelPopupTierGetCongratulations, UIPopupPanelManager.CurrentMainPopupPanel);
			Assert.Empty(Engine.Exceptions);
		}
	}
}
