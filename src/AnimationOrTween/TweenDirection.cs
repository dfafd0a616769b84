namespace AnimationOrTween
{
	/// <summary>
	/// Tween's direction can be toggled, forward or reverse.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Signed values mirror the play direction, and Toggle is zero as the neutral case.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// What to do when the tween becomes disabled.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The sign follows Direction: -1 disables after a reverse play and 1 after a forward play.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// What the tween should do when it's triggered to become enabled.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
