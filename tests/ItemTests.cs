using System.Linq;
using UnityEngine;
using Xunit;

public class ItemTests
{
	[Fact]
	public void ItemsFromTheTopBarTakeEffectAndCountDownInTheAccount()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			string uid = game.ToMainMenu(a => a.Level = 5);
			MatchTests.StartOneOnOne(game, 2);
			Play.WaitMyTurn(game);
			PanelGameTopItemBtn[] items = PrefabManager.Instance.panelGameTop.panelGameTopItemBtn;
			PanelGameTopItemBtn sizeUp = items.First(i => i.itemType == CommonDefine.InGameItem.SizeUp);
			PanelGameTopItemBtn noGutter = items.First(i => i.itemType == CommonDefine.InGameItem.NoGutter);
			// The label shows 3 before any use; one use brings both the label and the server's
			// count down to 2.
			Assert.Equal("3", sizeUp.labelCount.text);

			Assert.True(UICamera.Click(sizeUp.btnUse));
			Assert.True(game.RunUntil(() => sizeUp.labelCount.text == "2", 100), "the size up's count" + TestGame.Errors());
			Assert.Equal(Vector3.one * BowlingDefine.sizeupBallScale, PrefabManager.Instance.bowlingBall.transform.localScale);
			Assert.True(UICamera.Click(noGutter.btnUse));
			Assert.True(game.RunUntil(() => noGutter.labelCount.text == "2", 100), "the no gutter's count" + TestGame.Errors());
			BowlingRail rail = PrefabManager.Instance.bowlingRail;
			// With no-gutter on, the first gutter-defence object shows and the first gutter object
			// hides, so the gutter throw that follows is not recorded as a gutter.
			Assert.True(rail.gutterDefence[0].activeSelf);
			Assert.False(rail.gutterObjects[0].activeSelf);

			Play.Gutter(game);
			Assert.False(MatchTests.Me.ScoreBoard.CurrentFrameInfo.IsLastGutter);
			game.web.WithAccount(uid, a =>
			{
				Assert.Equal(2, a.Items[(int)CommonDefine.InGameItem.SizeUp]);
				Assert.Equal(2, a.Items[(int)CommonDefine.InGameItem.NoGutter]);
			});
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}

	[Fact]
	public void WithoutTheItemItIsBoughtForCashAtTheInGameShopsPrice()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			// With no size-up left and 20 cash, the button opens the buying popup instead of using
			// an item.
			string uid = game.ToMainMenu(a => { a.Items[(int)CommonDefine.InGameItem.SizeUp] = 0; a.Cash = 20; });
			MatchTests.StartOneOnOne(game, 2);
			Play.WaitMyTurn(game);
			PanelGameTopItemBtn sizeUp = PrefabManager.Instance.panelGameTop.panelGameTopItemBtn.First(i => i.itemType == CommonDefine.InGameItem.SizeUp);

			Assert.True(UICamera.Click(sizeUp.btnUse));
			Assert.True(sizeUp.panelGameTopPopupBuying.gameObject.activeSelf);
			Assert.True(UICamera.Click(sizeUp.panelGameTopPopupBuying.btnBuy));
			// The price is 3 cash (20 to 17), and the server's size-up count is expected to stay 0
			// after the ball has grown.
			Assert.True(game.RunUntil(() => AccountManager.Instance.Cash == 17, 100), "the price paid" + TestGame.Errors());
			Assert.True(game.RunUntil(() => PrefabManager.Instance.bowlingBall.transform.localScale.x == BowlingDefine.sizeupBallScale, 100), "the ball sized up");
			game.web.WithAccount(uid, a =>
			{
				Assert.Equal(17, a.Cash);
				Assert.Equal(0, a.Items[(int)CommonDefine.InGameItem.SizeUp]);
			});
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}
}
