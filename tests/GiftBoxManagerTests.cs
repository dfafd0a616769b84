/*
 * Checks how GiftBoxManager decides whether a player may send a reward to a friend or ask one for
 * it: UpdateGiftBoxInfo takes the gift list, then the send histories, then the request histories.
 * A friend is blocked for a reward type and direction while its entry expires after SelroTo's
 * server time.
 */
using System;
using System.Collections.Generic;
using MelmeRen;
using UnityEngine;
using Xunit;

public class GiftBoxManagerTests
{
	/// <summary>
	/// Builds a history entry with only the friend's ID, the reward type and the expiry set.
	/// </summary>
	static CGiftBoxHistory History(string uid, RewardType type, DateTime expire)
	{
		CGiftBoxHistory history = new CGiftBoxHistory();
		history.strFriendUID = uid;
		history.rewardType = type;
		history.dtExpireDate = expire;
		return history;
	}

	[Fact]
	public void SendAndAskWaitUntilTheServersTimeForThatFriendAndReward()
	{
		Engine.Reset();
		new GameObject("SelroTo").AddComponent<SelroTo>();
		// A SelroTo must exist before ServerTime is read, and every expiry below is an offset from
		// that time.
		DateTime now = SelroTo.Instance.ServerTime;
		GiftBoxManager gifts = GiftBoxManager.Instance;

		// Friend a's stamina entry expires an hour after now, so a is blocked; b's expired an hour
		// ago, so b is free; c has no entry and is free.
		gifts.UpdateGiftBoxInfo(new List<CGiftBoxInfo>(),
			new List<CGiftBoxHistory> { History("a", RewardType.Stamina, now.AddHours(1)), History("b", RewardType.Stamina, now.AddHours(-1)) },
			new List<CGiftBoxHistory> { History("a", RewardType.Chip, now.AddHours(1)) });

		Assert.False(gifts.CanSendStamina("a"));
		Assert.True(gifts.CanSendStamina("b"));
		Assert.True(gifts.CanSendStamina("c"));
		// Each reward type and direction keeps its own time.
		Assert.True(gifts.CanSendChip("a"));
		Assert.True(gifts.CanReqStamina("a"));
		Assert.False(gifts.CanReqChip("a"));

		// The time from a send reply blocks that friend until it passes.
		gifts.SetSendChipTime("b", now.AddMinutes(10));
		Assert.False(gifts.CanSendChip("b"));
		gifts.SetSendChipTime("b", now.AddMinutes(-10));
		Assert.True(gifts.CanSendChip("b"));

		// A new reply from the server replaces the histories.
		gifts.UpdateGiftBoxInfo(new List<CGiftBoxInfo>(), new List<CGiftBoxHistory>(), new List<CGiftBoxHistory>());
		Assert.True(gifts.CanSendStamina("a"));
		Assert.True(gifts.CanReqChip("a"));
	}
}
