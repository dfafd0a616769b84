// The host's part for prefabs: the few whose structure the code relies on (which component a panel has, the
// slot a list clones, the pins of a rack...), built as the prefab would have them. Every other prefab path
// loads as a blank placeholder. Each is an asset (made once, then cloned by Instantiate).
using System;
using StandIn;
using UnityEngine;

public static class Prefabs
{
	public static void Build(string path, GameObject prefab)
	{
		switch (path)
		{
			case "UI/OutGame/Prefabs/PanelStageSelect":
				// The stage cards the panel clones.
				prefab.AddComponent<PanelStageSelect>().originalObject.AddComponent<PanelStageSelectStageSlot>();
				break;
			case "UI/OutGame/Prefabs/PanelMainMenu":
				// The main menu shows some friends' pictures, each a shortcut to a friend battle.
				prefab.AddComponent<PanelMainMenu>();
				Child(prefab, "FriendsPicture").AddComponent<PanelMainMenuFriendsPicture>().originalSlot.AddComponent<PanelMainMenuFriendsPictureSlot>();
				break;
			case "UI/Game/Prefabs/PanelGameT":
				// The one-on-one top bar, with its two skill icons and the item buttons (in the order the bar
				// numbers them).
				PanelGameTop top = prefab.AddComponent<PanelGameTop>();
				for (int i = 0; i < top.ImageSkillIcon.Length; i++)
				{
					top.ImageSkillIcon[i] = Child(prefab, "SkillIcon" + i).AddComponent<UISprite>();
					top.m_ObjSkillPos[i] = Child(prefab, "SkillPos" + i);
				}
				ItemButtons(top, CommonDefine.InGameItem.SizeUp, CommonDefine.InGameItem.NoGutter, CommonDefine.InGameItem.Rewind, CommonDefine.InGameItem.SplitBall);
				// The tutorial's hints, each with its background, in PanelGameTopTutorial.Type's order; saved hidden.
				PanelGameTopTutorial hints = top.panelGameTopTutorial;
				for (int i = 0; i < hints.frameTutorialObject.Length; i++)
				{
					(hints.frameTutorialObject[i] = Child(hints.gameObject, "Hint" + i)).SetActive(false);
					(hints.frameTutorialBGObject[i] = Child(hints.gameObject, "HintBG" + i)).SetActive(false);
				}
				break;
			case "Game/Prefabs/BowlingPins":
				BuildPins(prefab, 1f, 10, 6);
				break;
			case "Game/Prefabs/BowlingPins100":
				// Jackpot King's rack: a hundred small pins in the same triangle, a quarter of the spacing.
				BuildPins(prefab, 0.25f, 100);
				break;
			case "Game/Prefabs/BowlingBallController":
				// The bowler's arm: the ball hangs from the controller's pivot and swings with it, resting on
				// the lane at the foul line when the arm is down.
				BowlingBallController controller = prefab.AddComponent<BowlingBallController>();
				GameObject ball = Child(prefab, "Ball");
				ball.tag = "ball";
				ball.transform.localPosition = new Vector3(0f, StandardLane.BallY - 1.4f, 0f);
				ball.AddComponent<Rigidbody>();
				controller.m_bowlingBall = ball.AddComponent<BowlingBall>();
				controller.ballNetworkObject = ball.AddComponent<BowlingNetworkObject>();
				break;
			case "Game/Prefabs/BowlingRail":
			case "Game/Prefabs/BowlingRail100":
				// The lane's colliders: its bed (a trigger the ball enters as it rolls), a gutter on each side, the
				// guards that close them, the pin deck's area and the pit's back wall; and three spots along it
				// where the trick shot presets put their hurdles.
				BowlingRail rail = prefab.AddComponent<BowlingRail>();
				rail.HurdlePos = new Transform[3];
				for (int i = 0; i < rail.HurdlePos.Length; i++)
				{
					rail.HurdlePos[i] = Child(prefab, "HurdlePos" + i).transform;
					rail.HurdlePos[i].localPosition = new Vector3(0f, 0f, StandardLane.HeadPin * (i + 1) / 5f);
				}
				Collider(prefab, "Lane", "Untagged", true, new Vector3(0f, 0f, StandardLane.HeadPin / 2f), new Vector3(1.05f, 0.02f, -StandardLane.HeadPin));
				rail.gutterObjects = new[]
				{
					Collider(prefab, "GutterLeft", "gutter", true, new Vector3(0.62f, 0f, StandardLane.HeadPin / 2f), new Vector3(0.2f, 0.1f, -StandardLane.HeadPin)).gameObject,
					Collider(prefab, "GutterRight", "gutter", true, new Vector3(-0.62f, 0f, StandardLane.HeadPin / 2f), new Vector3(0.2f, 0.1f, -StandardLane.HeadPin)).gameObject,
				};
				rail.gutterDefence = new[] { Collider(prefab, "GutterGuard", "Untagged", false, new Vector3(0f, 0.1f, StandardLane.HeadPin / 2f), new Vector3(1.45f, 0.2f, -StandardLane.HeadPin)).gameObject };
				Collider(prefab, "PinArea", "pinarea", true, new Vector3(0f, 0.2f, StandardLane.HeadPin - 0.45f), new Vector3(1.05f, 0.4f, 1.1f));
				Collider(prefab, "Pit", "Untagged", false, new Vector3(0f, 0.5f, StandardLane.Pit), new Vector3(2f, 1f, 0.1f));
				break;
			case "UI/Game/Prefabs/PanelWin":
			case "UI/Game/Prefabs/PanelLose":
			case "UI/Game/Prefabs/PanelDraw":
				// The result's banner goes out by itself once it has played in; the result panel follows it.
				prefab.AddComponent<UIPopupPanel>().isAutomaticallyOut = true;
				break;
			case "UI/OutGame/Prefabs/PanelResult":
				// Saved hidden, as popups are until their panel shows them (it shows its players when it comes in).
				prefab.AddComponent<PanelResult>();
				prefab.SetActive(false);
				break;
			case "UI/OutGame/Prefabs/PanelPopupLevelUp":
				// Its script is the plain popup panel, not the class of its name.
				prefab.AddComponent<UIPopupPanel>();
				break;
			case "UI/OutGame/Prefabs/PanelPopupAchievement":
				// The achievement list, a script of another name.
				prefab.AddComponent<PanelPopupAchievementList>();
				break;
			case "UI/Game/Prefabs/PanelScore3LineB":
				prefab.AddComponent<PanelScore3Line>();
				break;
			case "UI/Shop/Prefabs/PanelSettings":
				prefab.AddComponent<PanelSetting>();
				Child(prefab, "GameOptions").AddComponent<PanelSettingsGameOptions>();
				Child(prefab, "Account").AddComponent<PanelSettingsAccount>();
				Child(prefab, "Info").AddComponent<PanelSettingsInfo>();
				break;
			case "UI/Shop/Prefabs/PanelShopCash":
			case "UI/Shop/Prefabs/PanelShopChips":
			case "UI/Shop/Prefabs/PanelShopPowers":
			case "UI/Shop/Prefabs/PanelShopTickets":
			case "UI/Shop/Prefabs/PanelShopDiamond":
			case "UI/Shop/Prefabs/PanelShopStamina":
				// one script, a prefab per page: the page's products; a row shows its amount on one line
				PanelShopCategory page = prefab.AddComponent<PanelShopCategory>();
				string[] pages = { "Cash", "Chips", "Powers", "Tickets", "Diamond", "Stamina" };
				CommonDefine.ProductType[] types = { CommonDefine.ProductType.Cash, CommonDefine.ProductType.Chip, CommonDefine.ProductType.InGameItem,
					CommonDefine.ProductType.Ticket, CommonDefine.ProductType.Diamond, CommonDefine.ProductType.Stamina };
				page.productType = types[Array.FindIndex(pages, name => path.EndsWith(name))];
				page.originalObject.AddComponent<PanelShopProductSlot>().amountInfos = new[] { new PanelShopProductSlot.AmountInfo { digitNumber = 1, labelOneLineOfferAmount = Part<UILabel>(page.originalObject, "Amount") } };
				break;
			case "UI/Shop/Prefabs/PanelShopBall":
				// the ball tab inside a container it is shown and hidden through; the pin and lane rows: a cover per
				// piece of the set, the direct-buy button and its price
				PanelShopBall shop = prefab.AddComponent<PanelShopBall>();
				shop.panelShopBallTapBall.transform.parent = Child(prefab, "BallTab").transform;
				PanelShopPinSlot pin = shop.panelShopBallTapPin.originalObject.AddComponent<PanelShopPinSlot>();
				pin.spriteUnlocks = Parts(pin.gameObject, "Piece", 10);
				pin.m_BtnBuyGrp = Parts(pin.gameObject, "BtnBuy", 1);
				pin.m_LabelDirectBuyCost = new[] { Part<UILabel>(pin.gameObject, "DirectBuyCost") };
				PanelShopLaneSlot lane = shop.panelShopBallTapLane.originalObject.AddComponent<PanelShopLaneSlot>();
				lane.spriteUnlocks = Parts(lane.gameObject, "Piece", 20);
				lane.m_BtnBuyGrp = Parts(lane.gameObject, "BtnBuy", 1);
				lane.m_LabelDirectBuyCost = new[] { Part<UILabel>(lane.gameObject, "DirectBuyCost") };
				break;
			case "UI/Game/Prefabs/PanelSingleGameT":
				// The single game's top bar and its two item buttons (the bar lets a single game use its first two).
				ItemButtons(prefab.AddComponent<PanelGameTopSingle>(), CommonDefine.InGameItem.SizeUp, CommonDefine.InGameItem.Rewind);
				break;
			case "UI/OutGame/Prefabs/PanelSingleMap":
				// The weekly challenge map: its stages, each with a reward box whose touch clip opens the reward;
				// the player's picture on it.
				PanelSingleMap map = prefab.AddComponent<PanelSingleMap>();
				for (int i = 0; i < map.m_arrStage.Length; i++)
				{
					SingleStage stage = map.m_arrStage[i] = Child(prefab, "Stage" + (i + 1)).AddComponent<SingleStage>();
					Child(stage.m_ObjLandMark, "Ani").AddComponent<UISprite>();
					stage.m_ObjRewardBox.AddComponent<Animation>().AddClip(new AnimationClip { length = 1f }, "SingleRewardTouch");
				}
				Part<UITexture>(map.m_tfOrgMyProfile.gameObject, "Picture");
				break;
			case "UI/OutGame/Prefabs/PanelPopupSingleReward":
				prefab.AddComponent<PanelPopupSingleReward>().m_AniReward.clip = new AnimationClip { length = 1f };
				break;
			case "UI/OutGame/Prefabs/PanelPopupSingleClear":
			case "UI/OutGame/Prefabs/PanelPopupSingleFailed":
				// saved hidden: the result phase shows one of them
				prefab.SetActive(false);
				break;
			case "UI/OutGame/Prefabs/PanelPopupSpecialOfferPackage":
				// saved hidden: a hot deal shows it only while it is not showing already
				prefab.SetActive(false);
				break;
			case "UI/Common/Prefabs/PanelAchievementT":
				// saved hidden: AchievementUI shows the banner only while it is not showing; it leaves by itself
				// after its in animation
				prefab.SetActive(false);
				prefab.AddComponent<PanelAchievement>().isAutomaticallyOut = true;
				break;
			case "UI/OutGame/Prefabs/PanelPopupHooray":
			case "UI/OutGame/Prefabs/PanelPopupFail":
				// saved hidden: the reward popup and the message popup are shown only while they are not showing
				prefab.SetActive(false);
				break;
			case "UI/OutGame/Prefabs/PanelPopupRewardCenter":
				// the collect button's clip for each of its CollectButtonAnim states
				prefab.AddComponent<PanelPopupRewardCenter>().animationNames = new[] { "RisingChipsCollect", "RisingChips5000", "RisingChipsTimer", "RisingChipJustTime" };
				break;
			case "Game/Prefabs/BowlingCaster":
				// The four tunes a strike or a spare plays one of.
				prefab.AddComponent<BowlingCaster>().bgmStrikeandSpareAudioClip = new AudioClip[4];
				break;
			case "UI/Game/Prefabs/PanelStrike":
				// The banner per strike in a row (strike, double, turkey).
				prefab.AddComponent<PanelStrike>().strikeTexts = new[] { Child(prefab, "Strike"), Child(prefab, "Double"), Child(prefab, "Turkey") };
				break;
			case "UI/SlotMachine/Prefabs/PanelSlotMachine":
				SlotMachine(prefab.AddComponent<PanelSlotMachine>());
				break;
			case "UI/Roulette/Prefabs/PanelRoulette":
				// A reward sound per prize type (Chip, Ticket, Item), and the four balls to be won.
				PanelRoulette roulette = prefab.AddComponent<PanelRoulette>();
				roulette.rewardAudioClips = new AudioClip[3];
				roulette.rewardBall = Array.ConvertAll(Parts(prefab, "Ball", 4), ball => new PanelRoulette.RewardBallObject { texBall = ball.AddComponent<UITexture>(), particleRoot = ball });
				break;
			case "UI/HiLo/Prefabs/PanelHiLo":
				HiLo(prefab.AddComponent<PanelHiLo>());
				break;
			case "UI/SlotMachine/Prefabs/PanelJackpotKing":
				// Saved hidden: the lobby is made before the season's dates arrive, and a shown one would count the
				// season as over on its first update.
				prefab.AddComponent<PanelJackpotKing>();
				prefab.SetActive(false);
				break;
			case "UI/Common/Prefabs/PanelPopupTierPieceGet":
				// A lock and a blinking frame per piece of the won set: a pin's 10, a lane's 20.
				PanelPopupTierPieceGet piece = prefab.AddComponent<PanelPopupTierPieceGet>();
				piece.panelPiecePin.spriteUnlockObjs = Parts(piece.panelPiecePin.gameObject, "Lock", 10);
				piece.panelPiecePin.blinkAnimObjs = Parts(piece.panelPiecePin.gameObject, "Blink", 10);
				piece.panelPieceLane.spriteUnlockObjs = Parts(piece.panelPieceLane.gameObject, "Lock", 20);
				piece.panelPieceLane.blinkAnimObjs = Parts(piece.panelPieceLane.gameObject, "Blink", 20);
				break;
			case "UI/OutGame/Prefabs/PanelMiniGamesMenu":
				// A badge with its count per mini-game.
				PanelMiniGamesMenu miniGames = prefab.AddComponent<PanelMiniGamesMenu>();
				miniGames.goBadges = Parts(prefab, "Badge", (int)CommonDefine.MiniGameMode.MaxNum);
				miniGames.labelBadges = Array.ConvertAll(miniGames.goBadges, badge => badge.AddComponent<UILabel>());
				break;
		}
		if (prefab.name.StartsWith("PanelPopup")) PopupCloses(prefab);
	}

	// A popup whose own script has no close button (btnClose, btnOk..., btnCancel) closes through parts of its
	// prefab: its OK button, and the device's back key on the popup itself. Both close the popup's script: the one
	// a case above gave the prefab, else the class the prefab is named after.
	static void PopupCloses(GameObject prefab)
	{
		UIPopupPanel[] given = prefab.GetComponents<UIPopupPanel>();
		Type named = typeof(UIPopupPanel).Assembly.GetType(prefab.name);
		UIPopupPanel popup = given.Length > 0 ? given[0] : named != null && named.IsSubclassOf(typeof(UIPopupPanel)) ? (UIPopupPanel)prefab.AddComponent(named) : null;
		if (popup == null || Array.Exists(popup.GetType().GetFields(), field => field.Name.StartsWith("btnClose") || field.Name.StartsWith("btnOk") || field.Name.StartsWith("btnCancel"))) return;
		Part<UIPopupPanelOutFromButton>(prefab, "BtnOk").outPopupPanel = popup;
		prefab.AddComponent<UIPopupPanelOutFromBackButton>().outPopupPanel = popup;
	}

	// The racks (the plain ten pins, then the smaller ones presets choose by their pin preset id), each pin
	// standing on its spot of the lane (StandardLane.PinSpot, the triangle scaled about the head pin) with its up
	// marker above it; the first rack's pins are the network objects that record and replay a round.
	static void BuildPins(GameObject prefab, float scale, params int[] racks)
	{
		BowlingPins pins = prefab.AddComponent<BowlingPins>();
		pins.bowlingPinSet = new BowlingPinSet[racks.Length];
		System.Collections.Generic.List<BowlingNetworkObject> network = new System.Collections.Generic.List<BowlingNetworkObject>();
		for (int r = 0; r < racks.Length; r++)
		{
			BowlingPinSet set = pins.bowlingPinSet[r] = Child(prefab, "PinSet" + r).AddComponent<BowlingPinSet>();
			set.bowlingPins = new BowlingPin[racks[r]];
			for (int i = 0; i < racks[r]; i++)
			{
				GameObject go = Child(set.gameObject, "Pin" + (i + 1));
				go.tag = "pin";
				go.transform.localPosition = Vector3.Scale(StandardLane.PinSpot(i) - StandardLane.PinSpot(0), new Vector3(scale, 1f, scale)) + StandardLane.PinSpot(0);
				BoxCollider collider = go.AddComponent<BoxCollider>();
				collider.size = new Vector3(0.12f * scale, StandardLane.PinHeight, 0.12f * scale);
				collider.center = new Vector3(0f, StandardLane.PinHeight / 2f, 0f);
				go.AddComponent<Rigidbody>();
				BowlingPin pin = go.AddComponent<BowlingPin>();
				pin.transformPinUp.localPosition = new Vector3(0f, StandardLane.PinHeight, 0f);
				set.bowlingPins[i] = pin;
				if (r == 0) network.Add(go.AddComponent<BowlingNetworkObject>());
			}
		}
		pins.bowlingNetworkObjects.pinNetworkObjects = network.ToArray();
	}

	// The lever, touchable and travelling 100 up from its start; the three ticket options; a win sound, its delay
	// and 3 seconds' showing per result type (Normal, BigWin, MegaWin).
	static void SlotMachine(PanelSlotMachine panel)
	{
		PanelSlotMachineHandle lever = panel.panelSlotMachineHandle;
		lever.btnHandle.AddComponent<BoxCollider>();
		lever.handleEndPos.localPosition = lever.handleStartPos.localPosition + new Vector3(0f, 100f, 0f);
		CommonDefine.SlotMachineTicketType[] types = { CommonDefine.SlotMachineTicketType.Ticket2, CommonDefine.SlotMachineTicketType.Ticket4, CommonDefine.SlotMachineTicketType.Ticket8 };
		PanelSlotMachineSpinOption options = panel.panelSlotMachineSpinOption;
		options.buttonInfos = new PanelSlotMachineSpinOption.ButtonInfo[types.Length];
		for (int i = 0; i < types.Length; i++)
		{
			options.buttonInfos[i] = new PanelSlotMachineSpinOption.ButtonInfo { Index = i, ticketType = types[i],
				panelSlotMachineSpinOptionButton = Part<PanelSlotMachineSpinOptionButton>(options.gameObject, types[i].ToString()) };
		}
		PanelSlotMachineTotalWinning winning = panel.panelSlotMachineTotalWinning;
		winning.winAudioClip = new AudioClip[3];
		winning.winAudioClipDelay = new float[3];
		winning.normalTime = winning.bigwinTime = winning.megawinTime = 3f;
	}

	// Sixteen card slots, the reward labels of steps 4, 8, 12 and 16, and the three chip types, whose checkboxes
	// are one radio group and tell the panel of a change.
	static void HiLo(PanelHiLo panel)
	{
		panel.PosNumeber = Array.ConvertAll(Parts(panel.gameObject, "Number", 16), number => number.transform);
		panel.labelPrograssbarChips = Array.ConvertAll(Parts(panel.gameObject, "Reward", 4), reward => reward.AddComponent<UILabel>());
		GameObject[] buttons = Parts(panel.panelHiLoOption.gameObject, "Chips", 3);
		panel.panelHiLoOption.buttonInfos = new PanelHiLoOption.ButtonInfo[buttons.Length];
		for (int i = 0; i < buttons.Length; i++)
		{
			PanelHiLoOptionButton button = buttons[i].AddComponent<PanelHiLoOptionButton>();
			button.checkbox.eventReceiver = panel.gameObject;
			button.checkbox.radioButtonRoot = panel.panelHiLoOption.transform;
			panel.panelHiLoOption.buttonInfos[i] = new PanelHiLoOption.ButtonInfo { ChipsType = (CommonDefine.HiLoChipsType)(i + 1), panelHiLoOptionButton = button };
		}
	}

	static void ItemButtons(PanelGameTopBase bar, params CommonDefine.InGameItem[] items)
	{
		bar.panelGameTopItemBtn = new PanelGameTopItemBtn[items.Length];
		for (int i = 0; i < items.Length; i++)
		{
			bar.panelGameTopItemBtn[i] = Part<PanelGameTopItemBtn>(bar.itemButtonGroup, "Item" + items[i]);
			bar.panelGameTopItemBtn[i].itemType = items[i];
		}
	}

	static BoxCollider Collider(GameObject prefab, string name, string tag, bool trigger, Vector3 center, Vector3 size)
	{
		GameObject go = Child(prefab, name);
		go.tag = tag;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.isTrigger = trigger;
		box.center = center;
		box.size = size;
		return box;
	}

	// A child of a prefab, itself part of the asset.
	static GameObject Child(GameObject parent, string name)
	{
		return Engine.CreatePlaceholderChild(parent, name);
	}

	static T Part<T>(GameObject parent, string name) where T : Component
	{
		return Child(parent, name).AddComponent<T>();
	}

	static GameObject[] Parts(GameObject parent, string name, int count)
	{
		GameObject[] parts = new GameObject[count];
		for (int i = 0; i < count; i++) parts[i] = Child(parent, name + (i + 1));
		return parts;
	}

}
