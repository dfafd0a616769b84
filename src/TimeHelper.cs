using UnityEngine;

/// <summary>
/// The game's clock. time and updateDeltaTime stop while the game is paused (Pause when the game
/// is hidden, Resume when it shows again) and time then goes on from where it stopped, so timers
/// built on DurationTime do not count the hidden span. realtimeSinceStartup keeps running, since
/// it is compared with the server's cool-down times.
/// </summary>
public static class TimeHelper
{
	public const int SEC_PER_DAY = 60 * 60 * 24;

	static bool s_isPause = false;
	// The game time and the engine time it was last brought up to.
	static float s_time = 0f;
	static float s_lastEngineTime = 0f;

	public static float time
	{
		get
		{
			Sync();
			return s_time;
		}
	}

	public static float updateDeltaTime
	{
		get
		{
			return s_isPause ? 0f : Time.deltaTime;
		}
	}

	public static float fixedDeltaTime
	{
		get
		{
			return Time.fixedDeltaTime;
		}
	}

	public static float realtimeSinceStartup
	{
		get
		{
			return Time.realtimeSinceStartup;
		}
	}

	/// <summary>
	/// Seconds from startTime (a value of time) until now.
	/// </summary>
	public static float DurationTime(float startTime)
	{
		return time - startTime;
	}

	public static void Pause()
	{
		Sync();
		s_isPause = true;
	}

	public static void Resume()
	{
		Sync();
		s_isPause = false;
	}

	/// <summary>
	/// Adds the engine time gone by since the last call, unless paused; an engine clock that
	/// started again from zero adds nothing.
	/// </summary>
	static void Sync()
	{
		float engineTime = Time.time;
		if (s_isPause == false && engineTime > s_lastEngineTime)
		{
			s_time += engineTime - s_lastEngineTime;
		}
		s_lastEngineTime = engineTime;
	}
}
