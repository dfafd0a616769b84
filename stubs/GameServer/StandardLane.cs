// Part of the stand-in game server: the measures of a standard lane, which the automatic players' recorded
// rounds follow and the host's lane prefab is built to. The ball rolls from the foul line (z 0) toward -z;
// the head pin stands 60 feet on; the rack is a triangle of 12-inch spacing, and a smaller rack is its
// first pins.
using UnityEngine;

namespace StandIn
{
	public static class StandardLane
	{
		public const float HeadPin = -18.29f, Spacing = 0.3048f, RowDepth = 0.264f, PinHeight = 0.38f, BallY = 0.11f, Pit = -20f;

		// Where the rack's pin (0 the head pin, then row by row) stands.
		public static Vector3 PinSpot(int index)
		{
			int row = 0;
			while ((row + 1) * (row + 2) / 2 <= index) row++;
			int inRow = index - row * (row + 1) / 2;
			return new Vector3((row * 0.5f - inRow) * Spacing, 0f, HeadPin - row * RowDepth);
		}
	}
}
