using UnityEngine;
using Xunit;

public class TimeHelperTests
{
	static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Engine.Frame();
	}

	[Fact]
	public void PauseStopsGameTimeAndResumeGoesOnFromThere()
	{
		Engine.Reset();
		Frames(30);
		float start = TimeHelper.time;
		Frames(30);
		float beforePause = TimeHelper.time;
		Assert.Equal(1f, TimeHelper.DurationTime(start), 3);

		TimeHelper.Pause();
		Frames(60);
		Assert.Equal(beforePause, TimeHelper.time);
		Assert.Equal(0f, TimeHelper.updateDeltaTime);

		TimeHelper.Resume();
		Assert.Equal(beforePause, TimeHelper.time);
		Frames(30);
		// The two paused seconds are not counted: 1 s before the pause and 1 s after it.
		Assert.Equal(2f, TimeHelper.DurationTime(start), 3);
		Assert.True(TimeHelper.updateDeltaTime > 0f);
	}
}
