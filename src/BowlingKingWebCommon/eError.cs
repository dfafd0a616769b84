namespace BowlingKingWebCommon
{
	/// <summary>
	/// Failures of the web API's version check (PhaseTitle.VersionCheckCallback reads them from the
	/// reply's ERR). The first two share BraveRix.eVersionCheckErrorCode's numbers.
	/// </summary>
	public enum eError
	{
		OtherClientVersion = (int)BraveRix.eVersionCheckErrorCode.eVersionCheckErrorCode_Failed_LowClientVersion,
		NowClosedServer = (int)BraveRix.eVersionCheckErrorCode.eVersionCheckErrorCode_Failed_ClosedServer,
		UpdatingServer,
	}
}
