namespace BraveRix
{
	/// <summary>
	/// Values follow position from CheerySports = 0, so BowlingKing is 8 and Count is 23. New IDs
	/// go just before Count.
	/// </summary>
	public enum eAppID
	{
		eAppID_Invalid = -1,
		eAppID_CheerySports = 0,
		eAppID_HellGate,   
		eAppID_HalloWeen,
		eAppID_GunZombie2forGlu,		

		eAppID_ZZBforKakao,			//윈터 벙쿤
		eAppID_ZZBforFaceBook,		//윈터 펭쿤

		eAppID_Muhansangsa,   
		eAppID_WinterSports,   

		eAppID_BowlingKing,   
		eAppID_CheerySportsForBand,
		eAppID_CheerySportsTaiwan,
		eAppID_PuzzleForKakao,
		eAppID_CheeryBubbleForKakao,
		eAppID_MuhanForUSA,
		eAppID_MuhanForJapan,
		eAppID_GunZombie2Renew,
		eAppID_BowlingKingForKakao,
		eAppID_MuhanForChina,
		eAppID_MuhanForTaiwan,
		/// <summary>
		/// eApp_High5 and eApp_FX use a different prefix but are numbered in the same run, as 19
		/// and 20.
		/// </summary>
		eApp_High5,
		eApp_FX,
		eAppID_MuhanForWayi,
		eAppID_PuzzleForGlobal,

		eAppID_Count
	}

	public enum eVersionCheckErrorCode
	{
		eVersionCheckErrorCode_Invalid = 0,
		eVersionCheckErrorCode_Common_Successed, // 성공
		eVersionCheckErrorCode_Failed_Unknow, // 실패: 알 수 없는 오류
		eVersionCheckErrorCode_Failed_LowClientVersion, // 실패: 낮은 클라이언트 버전
		eVersionCheckErrorCode_Failed_ClosedServer, // 실패: 닫혀있는 서버
	}

	public enum eVersionCheckType
	{
		eVersionCheckType_Invalid = -1,
		eVersionCheckType_LowVersion = 0,	// 클라이언트 버전이 낮아 강제 업데이트가 필요함
		eVersionCheckType_NormalVersion,	// 정상적으로 최신 버전이라 업데이트 필요 없음
		eVersionCheckType_HighVersion,		// 클라이언트 버전이 높아 패치 파일이 필요 없음
		eVersionCheckType_ReviewVersion,	// 리뷰 중 버전
		eVersionCheckType_QAVersion,		// QA 버전

		eVersionCheckType_Count
	}

	public enum eStoreType
	{
		eStoreType_Invalid = -1,
		/// <summary>
		/// Android is 0 because Invalid is -1. Count is 8.
		/// </summary>
		eStoreType_Android,
		eStoreType_IOS,
		eStoreType_Tstore,
		eStoreType_NaverApp,
		eStoreType_Facebook,
		eStoreType_Amazon,
		eStoreType_Wasabii,
		eStoreType_KTolleh,

		eStoreType_Count,
	}

	public enum eServerType : byte
	{
		/// <summary>
		/// Backed by byte, so no negative Invalid member is possible. Dev = 0 is also the default
		/// value.
		/// </summary>
		eServerType_Dev = 0,
		eServerType_Real,
		eServerType_Review,
		eServerType_QA,

		eServerType_Count
	}

	public enum eServerState : byte
	{
		/// <summary>
		/// Closed = 0 is the default, so an unset eServerState reads as Closed.
		/// </summary>
		Closed = 0,
		Running,

		Count
	}

	public enum eOSType 
	{
		eOSType_Invalid = -1,
		eOSType_Android = 0,
		eOSType_IOS,

		eOSType_Count,
	}

	public enum ePushErrorCode
	{
		ePushErrorCode_Invalid = 0,
		ePushErrorCode_Success,							//  성공
		ePushErrorCode_MsgIsNull,						//	Push 메시지가 비어있음
		ePushErrorCode_AppIDIsInvalidate,				//	상품 ID가 유효하지않음
		ePushErrorCode_PushServiceInfoIsNull,			//	Push 서비스의 정보가 비어있음( ex IOS Certification 없을때 )
		ePushErrorCode_ExceptionOccurrence,				//	내부에서 예외가 발생했을때
		ePushErrorCode_SecretKeyIsInvalidate,			//	PushClient 비밀키 실패
		ePushErrorCode_WebServerNormalOperation,		//	웹서버가 정상 작동 중
		ePushErrorCode_AppIsPushServiceNoRun,			//	해당 App에서 푸쉬 기능작동이 되지 않는 상태
	}

	public enum eChattingErrorCode
	{
		Invalid = 0,
		Common_Successed, // 성공
		Failed_Unknow, // 실패: 알 수 없는 오류 
		Failed_Invalid_Notify_Secretkey, // 실패: 유효하지 않은 내부 통신 시크릿키
		Failed_FullUser_In_TargetChannel, // 실패: 타겟 채널 유저 인원수 초과
		Failed_Invalid_ChattingServerMgr_Secretkey, // 실패: 유효하지 않은 ChattingServerMgr 시크릿키
	}

	// Push 관련
	public enum ePushTextID
	{
		ePushTextID_Invalid = -1,
		ePushTextID_ChangeRanking = 0,		// 순위 변경

		ePushTextID_Count, 
	}

	public enum ePushOSType
	{
		ePushOSType_Invalid = -1,
		/// <summary>
		/// Here IOS is 0 and Android 1, the reverse of eOSType, so convert between the two only
		/// through an explicit mapping.
		/// </summary>
		ePushOSType_IOS = 0,
		ePushOSType_Android,
		ePushOSType_Both,

		ePushOSType_Count,
	}

	public enum ePushOnOff
	{
		/// <summary>
		/// OFF = 0 makes the default value OFF.
		/// </summary>
		ePushOnOff_OFF=0,
		ePushOnOff_ON,
	}
}
