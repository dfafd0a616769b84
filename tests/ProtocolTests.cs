using System;
using System.IO;
using System.Threading;
using StandIn;
using UnityEngine;
using Xunit;

public class ProtocolTests
{
	// The start's game-server step: SelroTo connects to the stand-in server and logs in; RequestLoginAck reaches
	// SelroTo's own handler, which puts the actor's values the server keeps into AccountManager and JackpotKingUI.
	[Fact]
	public void LoginBringsTheServersActorValuesIntoTheClient()
	{
		Engine.Reset();
		// A fresh temporary folder keeps stored preferences from one run out of the next.
		PlayerPrefs.Folder = Path.Combine(Path.GetTempPath(), "protocol-" + Guid.NewGuid());
		GameServer.Port = 0;
		GameServer server = new GameServer();
		server.Start();
		try
		{
			string uid = "protocol";
			GameServer.Player player = server.PlayerOf(uid);
			player.countryCode = "KR";
			player.nationalTeamMember = true;
			player.refreshJackpotKingPlayTime = new DateTime(2030, 5, 6, 7, 8, 9);
			AccountManager.Instance.SetUID(uid);

			Engine.CreateSceneObject("PrefabManager").AddComponent<PrefabManager>();
			Engine.CreateSceneObject("JackpotKingUI").AddComponent<JackpotKingUI>();
			Engine.CreateSceneObject("PlayWithFriendsUI").AddComponent<PlayWithFriendsUI>();
			Engine.CreateSceneObject("SelroTo").AddComponent<SelroTo>();
			Engine.Frame();
			SelroTo.Instance.Connect(uid, GameServer.Address, GameServer.Port);
			for (int i = 0; i < 1000 && !SelroTo.Instance.IsLogin; i++)
			{
				Engine.Frame();
				Thread.Sleep(5);
			}

			Assert.True(SelroTo.Instance.IsLogin);
			// The server's "KR" arrives lowercased.
			Assert.Equal("kr", AccountManager.Instance.CountryCode);
			Assert.True(AccountManager.Instance.IsNationalPlayer);
			Assert.Equal(player.refreshJackpotKingPlayTime, JackpotKingUI.Instance.RefreshJackpotKingPlayTime);
		}
		finally
		{
			server.Stop();
			Engine.Reset();
		}
	}
}
