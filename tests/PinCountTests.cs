/*
 * Two tests load the Bowling scene through Lane, move pins by hand with Play, run one frame and
 * call UpdatePins before reading the counts. The third needs no scene: it sends ball and pin path
 * records through the recorder's serialize and deserialize pair. The scene tests return at once
 * when TestGame.RanElsewhere says so, and dispose their TestGame in a using block.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// What a throw's count rests on: BowlingPins counting the lane's pins (the host's rack) as the physics engine
// leaves them, and the recorder's encoding of a round.
public class PinCountTests
{
	/// <summary>
	/// A frame runs after LoadScene and again after Reset(true), so the returned pins are the
	/// chosen rack, reset, before any test moves them.
	/// </summary>
	static BowlingPins Lane(TestGame game, int rack)
	{
		Engine.LoadScene("Bowling");
		game.Frame();
		BowlingPins pins = PrefabManager.Instance.bowlingPins;
		pins.SetPinSet(rack);
		pins.Reset(true);
		game.Frame();
		return pins;
	}

	[Fact]
	public void APinFallsPastItsFallAngleOrOutOfThePinArea()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			BowlingPins pins = Lane(game, 0);
			BowlingPin[] rack = Play.Rack;
			// Pin 0 leans 5 degrees short of its fall angle and stands; pin 1 leans 5 past it and
			// falls; pin 2 leaves the pin area and also counts as down. That gives 2 down and 8
			// standing of ten.
			Play.Tilt(rack[0], rack[0].fallAngle - 5f);
			Play.Tilt(rack[1], rack[1].fallAngle + 5f);
			Play.PushOutOfPinArea(rack[2]);
			game.Frame();
			pins.UpdatePins();

			Assert.Equal(2, pins.FallCount);
			Assert.Equal(8, pins.CurrentNoFallCount);
			// A true entry marks a standing pin: pins 0 and 3 stand, while 1 and 2 are down.
			Assert.Equal(new[] { true, false, false, true }, pins.PinState.Take(4));
			Assert.False(pins.IsStrike);

			// The next throw is at the pins left standing.
			pins.Reset(false);
			Assert.False(rack[1].IsEnable);
			Assert.True(rack[0].IsEnable);
			Assert.False(rack[0].IsFall);
		}
	}

	[Fact]
	public void ASmallerRackIsAStrikeWhenItsOwnPinsAllFall()
	{
		if (TestGame.RanElsewhere(this)) return;
		using (TestGame game = new TestGame(false))
		{
			BowlingPins pins = Lane(game, 1);
			// Rack 1 holds six pins, so all six down counts as a strike.
			Assert.Equal(6, pins.TotalCount);
			foreach (BowlingPin pin in Play.Rack) Play.Tilt(pin, 90f);
			game.Frame();
			pins.UpdatePins();

			Assert.Equal(6, pins.FallCount);
			Assert.True(pins.IsStrike);
			Assert.Equal(6, pins.PinState.Length);
		}
	}

	[Fact]
	public void TheRecordersEncodingGivesBackTheRoundToTheHundredth()
	{
		List<BowlingPlayRecorder.BallPathData> ball = new List<BowlingPlayRecorder.BallPathData>
		{
			new BowlingPlayRecorder.BallPathData { time = 0f, posx = 0.25f, posy = 0.11f, posz = -0.5f, rotx = 15f },
			new BowlingPlayRecorder.BallPathData { time = 1.2f, posx = -0.31f, posy = 0.11f, posz = -18.75f, rotx = 270f, roty = 3f },
		};
		BowlingPlayRecorder.PinPathData pin = new BowlingPlayRecorder.PinPathData
		{
			time = 1.4f, posx = new float[10], posy = new float[10], posz = new float[10], rotx = new float[10], roty = new float[10], rotz = new float[10],
		};
		pin.posz[9] = -19.08f;
		pin.rotx[9] = 90f;

		List<BowlingPlayRecorder.BallPathData> ballBack = BowlingPlayRecorder.BallPathDataDeserialize(false, BowlingPlayRecorder.BallPathDataSerialize(ball));
		List<BowlingPlayRecorder.PinPathData> pinBack = BowlingPlayRecorder.PinPathDataDeserialize(false, BowlingPlayRecorder.PinPathDataSerialize(new List<BowlingPlayRecorder.PinPathData> { pin }));

		Assert.Equal(2, ballBack.Count);
		// Time and positions match to two decimals; the whole-number rotations come back exactly.
		Assert.Equal(1.2f, ballBack[1].time, 2);
		Assert.Equal(-0.31f, ballBack[1].posx, 2);
		Assert.Equal(-18.75f, ballBack[1].posz, 2);
		Assert.Equal(270f, ballBack[1].rotx);
		Assert.Equal(3f, ballBack[1].roty);
		Assert.Single(pinBack);
		Assert.Equal(1.4f, pinBack[0].time, 2);
		Assert.Equal(-19.08f, pinBack[0].posz[9], 2);
		Assert.Equal(90f, pinBack[0].rotx[9]);
	}
}
