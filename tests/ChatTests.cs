/*
 * Plays a one-on-one match through the UI and checks that picking the third quick chat shows its
 * localized text over the player's own panel, closes the picker and counts one chat.
 */
using UnityEngine;
using Xunit;

public class ChatTests
{
	[Fact]
	public void AQuickChatPickedInTheMatchShowsOverThePlayer()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			game.ToMainMenu();
			MatchTests.StartOneOnOne(game, 2);
			PanelGameTopPlayer me = ((PanelGameTop)PrefabManager.Instance.panelGameTop).panelGameTopPlayerMy;

			Assert.True(UICamera.Click(me.btnChat));
			Assert.True(me.panelChatSelect.gameObject.activeSelf);
			// The slot is found by its object name "003"; its ChatText holds the localization key,
			// not the text shown on screen.
			GameObject slot = me.panelChatSelect.uiGrid.transform.Find("003").gameObject;
			Assert.Equal("Game_Chat_3", slot.GetComponent<PanelChatSelectSlot>().ChatText);
			Assert.True(UICamera.Click(slot));
			Assert.True(game.RunUntil(() => me.panelChat.gameObject.activeSelf, 100), "the chat shown" + TestGame.Errors());

			Assert.Equal(Localization.instance.Get("Game_Chat_3"), me.panelChat.labelChat.text);
			Assert.False(me.panelChatSelect.gameObject.activeSelf);
			Assert.Equal(1, MatchTests.Me.ChatCount);
			Assert.True(Engine.Exceptions.Count == 0, TestGame.Errors());
		}
	}
}
