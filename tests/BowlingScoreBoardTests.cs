/*
 * Checks BowlingScoreBoard's scoring directly, with no game running: each test builds a board
 * through Play, feeding pin counts throw by throw, then reads totals, frame scores and flags.
 */
using Xunit;

public class BowlingScoreBoardTests
{
	/// <summary>
	/// Calls PlayFrame with the rack size once before each frame's throws, then EndRound once per
	/// throw; the second EndRound argument is true exactly when the throw felled no pin, and the
	/// third is always false.
	/// </summary>
	static BowlingScoreBoard Play(int frames, int pinCount, params int[][] throwsPerFrame)
	{
		BowlingScoreBoard board = new BowlingScoreBoard();
		board.InitGame(frames);
		foreach (int[] frame in throwsPerFrame)
		{
			board.PlayFrame(pinCount);
			foreach (int pins in frame)
				board.EndRound(pins, pins == 0, false);
		}
		return board;
	}

	[Fact]
	public void PerfectGameIs300()
	{
		int[][] frames = new int[10][];
		for (int i = 0; i < 9; i++) frames[i] = new[] { 10 };
		frames[9] = new[] { 10, 10, 10 };
		BowlingScoreBoard board = Play(10, 10, frames);
		Assert.Equal(300, board.TotalScore);
		Assert.True(board.IsPerfectGame);
	}

	[Fact]
	public void SpareTakesNextThrowAndStrikeTheNextTwo()
	{
		// The first frame, 7+3, is a spare worth 10 plus the next throw, 4, making 14; the second
		// frame adds 4+2, giving 20.
		BowlingScoreBoard board = Play(10, 10, new[] { 7, 3 }, new[] { 4, 2 });
		Assert.Equal(14, board.FrameInfos[0].Score);
		Assert.Equal(20, board.TotalScore);

		board = Play(10, 10, new[] { 10 }, new[] { 3, 4 });
		Assert.Equal(17, board.FrameInfos[0].Score);
		Assert.Equal(24, board.TotalScore);
		Assert.False(board.IsPerfectGame);
	}

	[Fact]
	public void LastFrameGrantsAThirdThrowOnlyAfterStrikeOrSpare()
	{
		BowlingScoreBoard board = Play(1, 10, new[] { 6, 4 });
		Assert.False(board.IsFrameComplete);
		Assert.Equal(3, board.MaxThrowCount);
		board.EndRound(5, false, false);
		Assert.True(board.IsFrameComplete);
		Assert.Equal(15, board.TotalScore);

		board = Play(1, 10, new[] { 10 });
		Assert.Equal(3, board.MaxThrowCount);

		board = Play(1, 10, new[] { 6, 3 });
		Assert.True(board.IsFrameComplete);
		Assert.Equal(2, board.MaxThrowCount);
		Assert.Equal(9, board.TotalScore);
	}

	[Fact]
	public void SmallerRackStillMakesStrikesAndSpares()
	{
		// With a six-pin rack, 6 in one throw is a strike worth 6+2+4 = 12, and 2+4 is a spare
		// worth 6+1 = 7.
		BowlingScoreBoard board = Play(10, 6, new[] { 6 }, new[] { 2, 4 }, new[] { 1, 1 });
		Assert.True(board.FrameInfos[0].IsStrike);
		Assert.True(board.FrameInfos[1].IsSpare);
		Assert.Equal(6 + 2 + 4, board.FrameInfos[0].Score);
		Assert.Equal(6 + 1, board.FrameInfos[1].Score);
	}

	[Fact]
	public void RewindFrameKeepsOnlyEarlierFrames()
	{
		// Rewinding to frame 2 drops the second and third frames, so the strike keeps only its own
		// 10 and its round list holds just that throw.
		BowlingScoreBoard board = Play(10, 10, new[] { 10 }, new[] { 3, 4 }, new[] { 5, 5 });
		board.RewindFrame(2);
		Assert.Equal(1, board.CurrentFrame);
		Assert.Equal(10, board.TotalScore);
		Assert.Equal(new[] { 10 }, System.Array.ConvertAll(board.FrameInfos[0].RoundInfos.ToArray(), r => r.pinFallCount));
	}
}
