using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Playing throws the way a player does, for the tests: the finger drags the ball back and forward on the screen
// (Input.SetTouch -> InputHelper -> DragHelper and BowlingBallController, which throws the ball), the ball rolls
// under the engine's plain physics, and the helper plays the physics engine's own part as Unity would deliver it:
// the lane holds the ball and the standing pins up, the ball enters the lane's bed (it starts rolling), a gutter if
// it falls in one, the pins it reaches; the pins it knocks down topple past their fall angle (or leave the pin
// area); the ball hits the pit's back wall. BowlingPins then counts them as the game does. Pins are numbered as on
// a lane, 1 the head pin, then row by row.
public static class Play
{
	static readonly Vector3 s_hold = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);

	public static BowlingPlayer Current { get { return BowlingPlayerManager.Instance.CurrentPlayer; } }

	// True while the player may throw.
	public static bool MyTurn
	{
		get { return Current.IsMine && Current.IsControl && !PrefabManager.Instance.bowlingBall.IsStart; }
	}

	// The pins of the rack on the lane now.
	public static BowlingPin[] Rack
	{
		get
		{
			foreach (BowlingPinSet set in PrefabManager.Instance.bowlingPins.bowlingPinSet)
			{
				if (set.gameObject.activeSelf) return set.bowlingPins;
			}
			return new BowlingPin[0];
		}
	}

	// Waits for the player's turn, throws, and knocks down the given pins: toppled, or pushed out of the pin area
	// when outOfArea. Returns when the server has counted the throw.
	public static void Throw(GameHost game, params int[] pins)
	{
		Roll(game, false, false, pins);
	}

	public static void ThrowOutOfArea(GameHost game, params int[] pins)
	{
		Roll(game, false, true, pins);
	}

	// A throw that knocks down every pin standing.
	public static void Strike(GameHost game)
	{
		WaitMyTurn(game);
		List<int> standing = new List<int>();
		for (int i = 0; i < Rack.Length; i++) if (Rack[i].gameObject.activeSelf) standing.Add(i + 1);
		Throw(game, standing.ToArray());
	}

	// A throw that falls into the gutter (unless guards close it: then it rolls on past the pins).
	public static void Gutter(GameHost game)
	{
		Roll(game, true, false);
	}

	// A whole frame of the player: the first throw knocks down the first pins; unless that was a strike, the
	// second throw knocks down the second.
	public static void Frame(GameHost game, int[] first, int[] second)
	{
		Throw(game, first);
		if (first.Length < Rack.Length) Throw(game, second);
	}

	// Waits until it is the player's turn (the opponent's turn is played by the server meanwhile).
	public static void WaitMyTurn(GameHost game, int maxFrames = 3000)
	{
		Assert.True(game.RunUntil(() => MyTurn, maxFrames), "the player's turn; phase " + TestGame.Phase + TestGame.Errors());
	}

	static void Roll(GameHost game, bool gutter, bool outOfArea, params int[] pins)
	{
		WaitMyTurn(game);
		int counted = BowlingGameSystem.Instance.TotalEndRoundCount;
		BowlingBall ball = PrefabManager.Instance.bowlingBall;
		BowlingPin[] rack = Rack;
		DragThrow(game, ball);

		BowlingRail rail = PrefabManager.Instance.bowlingRail;
		Collider bed = rail.transform.Find("Lane").GetComponent<Collider>();
		Collider pit = rail.transform.Find("Pit").GetComponent<Collider>();
		Dictionary<BowlingPin, bool> down = new Dictionary<BowlingPin, bool>();
		foreach (int number in pins) down[rack[number - 1]] = false;
		bool rolling = false, inGutter = false, hit = false, done = false;
		Assert.True(game.RunUntil(() =>
		{
			if (BowlingGameSystem.Instance.TotalEndRoundCount > counted) return true;
			Hold(ball, rack, down);
			if (done) return false;
			Vector3 at = ball.transform.position;
			if (!rolling)
			{
				rolling = true;
				ball.SendMessage("OnTriggerEnter", bed, SendMessageOptions.DontRequireReceiver);
			}
			if (gutter && !inGutter && at.z < -2f && rail.gutterObjects[0].activeInHierarchy)
			{
				inGutter = true;
				ball.SendMessage("OnTriggerEnter", rail.gutterObjects[0].GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
			}
			foreach (BowlingPin pin in new List<BowlingPin>(down.Keys))
			{
				if (down[pin] || at.z > pin.transform.position.z + 0.2f) continue;
				down[pin] = true;
				if (!hit) ball.SendMessage("OnTriggerEnter", pin.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
				hit = true;
				if (outOfArea) PushOutOfPinArea(pin);
				else Tilt(pin, 90f);
			}
			if (at.z <= StandIn.StandardLane.Pit)
			{
				done = true;
				ball.SendMessage("OnCollisionEnter", new Collision(pit, ball.GetComponent<Rigidbody>().velocity), SendMessageOptions.DontRequireReceiver);
			}
			return false;
		}, 2000), "the throw counted; phase " + TestGame.Phase + TestGame.Errors());
	}

	// The physics engine's part for a pin: it tilts by the angle (toppled when past its fall angle) ...
	public static void Tilt(BowlingPin pin, float degrees)
	{
		pin.transform.rotation = Quaternion.Euler(degrees, 0f, 0f);
	}

	// ... or it slides back off the pin deck and leaves the pin area.
	public static void PushOutOfPinArea(BowlingPin pin)
	{
		pin.transform.position += new Vector3(0f, 0f, -1f);
		Collider pinArea = PrefabManager.Instance.bowlingRail.transform.Find("PinArea").GetComponent<Collider>();
		pin.SendMessage("OnTriggerExit", pinArea, SendMessageOptions.DontRequireReceiver);
	}

	// The finger presses the ball, drags it down to swing it back, then up until the controller lets go.
	static void DragThrow(GameHost game, BowlingBall ball)
	{
		Vector3 at = s_hold;
		Input.SetTouch(at, true);
		game.Frame();
		for (int i = 0; i < 4; i++)
		{
			at.y -= 50f;
			Input.SetTouch(at, true);
			game.Frame();
		}
		for (int i = 0; i < 8 && !ball.IsStart; i++)
		{
			at.y += 50f;
			Input.SetTouch(at, true);
			game.Frame();
		}
		Input.SetTouch(at, false);
		Assert.True(ball.IsStart, "the ball thrown" + TestGame.Errors());
	}

	// The lane holds up the ball and what stands on it; the toppled pins lie on it.
	static void Hold(BowlingBall ball, BowlingPin[] rack, Dictionary<BowlingPin, bool> down)
	{
		Rest(ball.GetComponent<Rigidbody>(), StandIn.StandardLane.BallY);
		foreach (BowlingPin pin in rack)
		{
			bool toppled;
			if (pin.gameObject.activeSelf) Rest(pin.GetComponent<Rigidbody>(), down.TryGetValue(pin, out toppled) && toppled ? 0.06f : 0f);
		}
	}

	static void Rest(Rigidbody body, float y)
	{
		if (body.isKinematic || body.transform.position.y > y) return;
		Vector3 p = body.transform.position, v = body.velocity;
		body.transform.position = new Vector3(p.x, y, p.z);
		body.velocity = new Vector3(v.x, 0f, v.z);
	}
}
