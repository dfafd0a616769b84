// The host's part for prefabs: the few whose structure the code relies on (which component a panel has, the
// slot a list clones, the pins of a rack...), built as the prefab would have them. Every other prefab path
// loads as a blank placeholder. Each is an asset (made once, then cloned by Instantiate).
using StandIn;
using UnityEngine;

public static class Prefabs
{
	public static GameObject Build(string path)
	{
		GameObject prefab = Engine.CreatePlaceholder(System.IO.Path.GetFileName(path), true);
		switch (path)
		{
			case "UI/OutGame/Prefabs/PanelStageSelect":
				// The stage cards the panel clones.
				prefab.AddComponent<PanelStageSelect>().originalObject.AddComponent<PanelStageSelectStageSlot>();
				return prefab;
			case "UI/OutGame/Prefabs/PanelMainMenu":
				// The main menu shows some friends' pictures, each a shortcut to a friend battle.
				prefab.AddComponent<PanelMainMenu>();
				Child(prefab, "FriendsPicture").AddComponent<PanelMainMenuFriendsPicture>().originalSlot.AddComponent<PanelMainMenuFriendsPictureSlot>();
				return prefab;
			case "UI/Game/Prefabs/PanelGameT":
				// The one-on-one top bar, with its two skill icons and the item buttons (in the order the bar
				// numbers them).
				PanelGameTop top = prefab.AddComponent<PanelGameTop>();
				for (int i = 0; i < top.ImageSkillIcon.Length; i++)
				{
					top.ImageSkillIcon[i] = Child(prefab, "SkillIcon" + i).AddComponent<UISprite>();
					top.m_ObjSkillPos[i] = Child(prefab, "SkillPos" + i);
				}
				CommonDefine.InGameItem[] items = { CommonDefine.InGameItem.SizeUp, CommonDefine.InGameItem.NoGutter, CommonDefine.InGameItem.Rewind, CommonDefine.InGameItem.SplitBall };
				top.panelGameTopItemBtn = new PanelGameTopItemBtn[items.Length];
				for (int i = 0; i < items.Length; i++)
				{
					top.panelGameTopItemBtn[i] = Child(top.itemButtonGroup, "Item" + items[i]).AddComponent<PanelGameTopItemBtn>();
					top.panelGameTopItemBtn[i].itemType = items[i];
				}
				return prefab;
			case "Game/Prefabs/BowlingPins":
				BuildPins(prefab, 10, 6);
				return prefab;
			case "Game/Prefabs/BowlingBallController":
				// The bowler's arm: the ball hangs from the controller's pivot and swings with it, resting on
				// the lane at the foul line when the arm is down.
				BowlingBallController controller = prefab.AddComponent<BowlingBallController>();
				GameObject ball = Child(prefab, "Ball");
				ball.transform.localPosition = new Vector3(0f, StandardLane.BallY - 1.4f, 0f);
				ball.AddComponent<Rigidbody>();
				controller.m_bowlingBall = ball.AddComponent<BowlingBall>();
				controller.ballNetworkObject = ball.AddComponent<BowlingNetworkObject>();
				return prefab;
			case "Game/Prefabs/BowlingRail":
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
				return prefab;
			case "UI/Game/Prefabs/PanelWin":
			case "UI/Game/Prefabs/PanelLose":
			case "UI/Game/Prefabs/PanelDraw":
				// The result's banner goes out by itself once it has played in; the result panel follows it.
				prefab.AddComponent<UIPopupPanel>().isAutomaticallyOut = true;
				return prefab;
			case "UI/OutGame/Prefabs/PanelResult":
				// Saved hidden, as popups are until their panel shows them (it shows its players when it comes in).
				prefab.AddComponent<PanelResult>();
				prefab.SetActive(false);
				return prefab;
			case "UI/OutGame/Prefabs/PanelPopupLevelUp":
				// Its OK button closes it.
				Child(prefab, "BtnOk").AddComponent<UIPopupPanelOutFromButton>().outPopupPanel = prefab.AddComponent<UIPopupPanel>();
				return prefab;
			case "UI/Game/Prefabs/PanelScore3LineB":
				prefab.AddComponent<PanelScore3Line>();
				return prefab;
		}
		return null;
	}

	// The racks (the plain ten pins, then the smaller ones presets choose by their pin preset id), each pin
	// standing on its spot of the lane (StandardLane.PinSpot) with its up marker above it; the ten pins are the
	// network objects that record and replay a round.
	static void BuildPins(GameObject prefab, params int[] racks)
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
				go.transform.localPosition = StandardLane.PinSpot(i);
				BoxCollider collider = go.AddComponent<BoxCollider>();
				collider.size = new Vector3(0.12f, StandardLane.PinHeight, 0.12f);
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
		GameObject child = Engine.CreatePlaceholder(name, true);
		child.transform.parent = parent.transform;
		return child;
	}
}
