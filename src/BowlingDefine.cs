/// <summary>
/// Holds shared tuning values for the bowling game: frame and pin counts, ball speed and scale,
/// network update intervals, chat, ad and tutorial thresholds, ping limits and visibility timings.
/// Most members are const and fixed at compile time. powerupBallMass, the two ball scales,
/// default_questionbox_position and gameresult_chat_msg_numbers are static fields, so any code can
/// reassign them. No member has logic, and callers read the values directly.
/// </summary>
public class BowlingDefine
{
	public const float ballMinimumSpeed = 1.5f;

	public const float nextRoundTimeDelay = 2.2f;

	/// <summary>
	/// These give ten frames of ten pins with two throws each, and up to three throws in a round.
	/// This matches standard ten-pin scoring, where the last frame can grant a bonus throw.
	/// </summary>
	public const int maxFrame = 10;
	public const int defaultPinCount = 10;
	public const int throwCount = 2;
	public const int maxRoundThrowCount = 3;

	public const float disableMinusHurdleTime = 50f;
	public static float powerupBallMass = 2f;
	public static float defaultBallScale = 1f;
	public static float sizeupBallScale = 1.5f;

	public const float tiltForce = 10f;

	public const int networkUpdateRate = 5;
	public const float networkUpdateRateRealTime = 0.2f;
	public const float networkUpdateRateJumpRealTime = 0.1f;
	public const float networkUpdateStopAndGoCheckTime = 0.3f;
	public const float networkViewStartRate = 1.2f;

	public const int networkChatCount = 36;
	public const float defaultChatTime = 4f;
	public const float notifyChatTime = 100f;

	public const int tutorialPlayCount = 1;

	public const int latestGameCount = 5;

	public const int admob_fullbanner_startgame_dailycount = 1;
	public const int admob_fullbanner_startgame_limitlevel = 3;
	public const int admob_fullbanner_startgame_playcount = 1; // 광고 보여줄때까지 게임 카운트
	public const int admob_fullbanner_exitgame_count = 5;
	public const int admob_fullbanner_exitgame_limitlevel = 5;

	public const float requestOnlineFriendStageInfoDelayTime = 300f;

	public const int nonbu_limitlevel = 3;
	public const int nonbu_limitplaycount = 3;

	public const int packageoffer_limitlevel = 5;
	public const int packageoffer_limitplaycount = 5;

	public const int singleplay_tutorial_playcount = 3;

	public const float hurryup_tutorial_start_remaintime = 2f;
	public const string hurryup_tutorial_text = "Game_Chat_29";

	public static UnityEngine.Vector3 default_questionbox_position = new UnityEngine.Vector3(0f, 0f, -15f);

	/// <summary>
	/// Going by the inline note, the trailing 8 and 9 are phrases used on both win and loss. The
	/// array is mutable and shared, so a change made through it is seen by every reader.
	/// </summary>
	public static int[] gameresult_chat_msg_numbers = {10, 12, 15, 16, 19, 20, 22, 23, 26, 27, 28, 30, 31
		, 8, 9 /* 승리, 패배시 일괄적용되는 문구 */};

	public const int autoslot_playcount = 10;

	// 자신의 인터넷 상태에 관해 아래의 값을 기준으로 노티피켄이션이 뜬다.
	public const string adfree_productid = "com.pnixgames.bowlingking.adfree";
	public const float user_ping_time = 2f;
	public const int good_ping = 100;
	public const int bad_ping = 600;
	#region Strike_Color

	public const float strike_character_unVisibleTime = 2f;
	public const float ball_unVisibleTime = 1f;
	public const float characater_unVisibleTime = 1.1f;

	public const float StrikeandSpareTime = 2f;

	#endregion
}
