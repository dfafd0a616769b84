namespace BowlingKingWebCommon
{
    /// <summary>
    /// Only Invalid has an explicit value; every other code takes its number from its position, so
    /// Successed is 1 and Failed_Unknown is 2. Inserting, removing or reordering a member renumbers
    /// every code after it, so anything holding the old numbers would read a different code. New
    /// codes belong just before Count.
    /// </summary>
    public enum eWebErrorCode
    {
        eWebErrorCode_Invalid = 0,
        eWebErrorCode_Common_Successed, // 성공
        eWebErrorCode_Failed_Unknown, // 실패: 알 수 없는 오류
        eWebErrorCode_Failed_HavePenalty, // 실패: 패널티 존재
        eWebErrorCode_Failed_NotExistsUser, // 실패: 존재하지 않는 유저
        eWebErrorCode_Failed_NotExistsTargetUser, // 실패: 존재하지 않는 타겟 유저
        eWebErrorCode_Failed_LowClientVersion, // 실패: 낮은 클라이언트 버전
        eWebErrorCode_Failed_LowResourceVersion, // 실패: 낮은 리소스 버전
        eWebErrorCode_Failed_HighResourceVersion, // 실패: 높은 리소스 버전

        #region User
        eWebErrorCode_Failed_CreateGuestID, // 실패: 알수 없는 에러로 인한 게스트 아이디 생성 실패
        eWebErrorCode_Failed_AlreayExistsUser, // 실패: 이미 존재하는 유저
        eWebErrorCode_Failed_NotExistActorPCData, // 실패: 존재하지 않는 액터 PC 데이터
        eWebErrorCode_Failed_CannotCreateActorPC, // 실패: 생성할수 없는 액터 PC 데이터

        eWebErrorCode_Failed_NotExistActorRecordData, // 실패: 존재하지 않는 액터 기록 데이터
        eWebErrorCode_Failed_NotExistActorBallInvData, // 실패: 존재하지 않는 액터 볼 인벤토리 데이터
        eWebErrorCode_Failed_NotExistActorCSItemInvData, // 실패: 존재하지 않는 액터 축하아이템 인벤토리 데이터
        eWebErrorCode_Failed_RegisterLoginToken, // 실패: 로그인 토큰 등록 실패
        #endregion User

        #region GameServer
        eWebErrorCode_Falied_EmptyServerState, // 실패: 빈 서버 상태
        eWebErrorCode_Falied_EmptyEnableGameServer, // 실패: 비워진 가동할수 있는 게임서버 리스트
        #endregion GameServer

        #region Shop
        eWebErrorCode_Failed_NotExistsPurchaseToken, // 실패: 존재하지 않는 구매 토큰
        eWebErrorCode_Failed_AlreayPaidPurchaseToken, // 실패: 유료 결제가 완료된 구매 토큰
        eWebErrorCode_Failed_InvalidCashProductType, // 실패: 유효하지 않은 캐쉬 상품 유형

        eWebErrorCode_Failed_InvalidProductBuyType, // 실패: 유효하지 않은 상품 구매 유형
        eWebErrorCode_Failed_Shop_LackofCost, // 실패: 구매 실패 - 재화 부족
        eWebErrorCode_Failed_Shop_DuplicatePurchase, // 실패: 구매 실패 - 중복 구매
        eWebErrorCode_Failed_InvalidBallCostType, // 실패: 유효하지 않은 볼 코스트 유형
        #endregion Shop

        eWebErrorCode_Failed_NotExistBallInMyInven, // 실패: 내 인벤에 존재하지 않는 볼
        eWebErrorCode_Failed_InvalidBallProperty, // 실패: 유효하지 않은 볼 프로퍼티

        eWebErrorCode_Failed_NotSwitchedUser, // 실패: 전환되지 않은 유저
        eWebErrorCode_Failed_DuplicateFrameRecord, // 실패: 중복된 프레임 기록
        eWebErrorCode_Failed_InvalidServiceCountry, // 실패: 유효하지 않은 서비스 국가
        eWebErrorCode_Failed_InvalidPeriodRewardTime, // 실패: 유효하지 않은 기간 보상 시간

        eWebErrorCode_Failed_AlreadyBuyProduct, // 실패: 이미 구매되어진 상품
        eWebErrorCode_Failed_NotPurchasePeriod, // 실패: 구매 가능 기간 아님

        #region Pin
        eWebErrorCode_Failed_NotExistActorPinInvData, // 실패: 존재하지 않는 액터 핀 인벤토리 데이터
        eWebErrorCode_Failed_InvalidPinCostType, // 실패: 유효하지 않은 핀 코스트 유형
        eWebErrorCode_Failed_NotExistPinInMyInven, // 실패: 내 인벤에 존재하지 않는 핀
        #endregion Pin

        #region 레인
        eWebErrorCode_Failed_NotExistActorLaneInvData, // 실패: 존재하지 않는 액터 레인 인벤토리 데이터
        eWebErrorCode_Failed_NotExistLaneInMyInven, // 실패: 내 인벤에 존재하지 않는 레인
        eWebErrorCode_Failed_InvalidLaneCostType, // 실패: 유효하지 않은 레인 코스트 유형
        #endregion 레인
        
        eWebErrorCode_Failed_NotExistActorInvenData,
        eWebErrorCode_Failed_CannotCreateItem,
        eWebErrorCode_Failed_NotExistItemInMyInven,

        eWebErrorCode_Failed_DoNotHaveApplyStamina,

        eWebErrorCode_Failed_TheEventIsOver,

        /// <summary>
        /// Count equals the number of members before it, because numbering starts at 0 with no
        /// gaps. It is not a real code.
        /// </summary>
        eWebErrorCode_Count
    }

    public enum eUserType
    {
        /// <summary>
        /// Invalid is -1 so that New is 0. Count is 2, the number of real user types.
        /// </summary>
        eUserType_Invalid = -1,
        eUserType_New = 0,
        eUserType_Existing,

        eUserType_Count
    }

    public enum eProductBuyType
    {
        /// <summary>
        /// Invalid is -1, so Normal is 0 and Unlock is 1. Unlike the neighbouring enums there is no
        /// Count member.
        /// </summary>
        eProductBuyType_Invalid = -1,
        eProductBuyType_Normal, // 일반 구매
        eProductBuyType_Unlock, // 잠금 해제

    }

    public enum ePenaltyType
    {
        /// <summary>
        /// Count is 2, one past the last real penalty type.
        /// </summary>
        ePenaltyType_Invalid = -1,
        ePenaltyType_Leave = 0,
        ePenaltyType_Abuser,

        ePenaltyType_Count
    }

    #region Statictics
    /// <summary>
    /// Most measures come as DAY, WEEK, MONTH triples on consecutive numbers. For example
    /// PE_GOLD_BALL is 49, 50 and 51. The explicit values pin each triple to a fixed number.
    /// </summary>
    public enum eStatisticsType
    {
        eStatisticsType_Invalid = -1,

        eStatisticsType_RU_DAY = 0,
        eStatisticsType_RU_WEEK = 1,
        eStatisticsType_RU_MONTH = 2,

        /// <summary>
        /// DAU through AU are numbered implicitly from 3 and end at 9, exactly filling the gap
        /// before TS_ALL = 10. One more member here would share the value 10 with TS_ALL, which C#
        /// accepts without error.
        /// </summary>
        eStatisticsType_DAU,
        eStatisticsType_DAU_Level,
        eStatisticsType_WAU,
        eStatisticsType_WAU_Level,
        eStatisticsType_MAU,
        eStatisticsType_MAU_Leval,
        eStatisticsType_AU,
       
        // 결제유저
        eStatisticsType_TS_ALL = 10,
        eStatisticsType_TS_DAY = 11,
        eStatisticsType_TS_WEEK = 12,
        eStatisticsType_TS_MONTH = 13,

        eStatisticsType_TS_STAGE_DAY = 14,  // 스테이지별 
        eStatisticsType_TS_STAGE_WEEK = 15,
        eStatisticsType_TS_STAGE_MONTH = 16,

        eStatisticsType_TS_LEVEL_DAY = 17,  // 레벨별 
        eStatisticsType_TS_LEVEL_WEEK = 18,
        eStatisticsType_TS_LEVEL_MONTH = 19,

        // 결제금액
        eStatisticsType_PAYMENTCASH_ALL = 20,
        eStatisticsType_PAYMENTCASH_DAY = 21,
        eStatisticsType_PAYMENTCASH_WEEK = 22,
        eStatisticsType_PAYMENTCASH_MONTH = 23,

        eStatisticsType_PC_LEVEL_DAY = 24,  // 레벨별 
        eStatisticsType_PC_LEVEL_WEEK = 25,
        eStatisticsType_PC_LEVEL_MONTH = 26,

        // 재화소비
        eStatisticsType_PAYMENTEXCHANGE_ALL = 27,
        eStatisticsType_PAYMENTEXCHANGE_DAY = 28,
        eStatisticsType_PAYMENTEXCHANGE_WEEK = 29,
        eStatisticsType_PAYMENTEXCHANGE_MONTH = 30,

        eStatisticsType_PE_CASH_ALL_DAY = 31,   // 전체캐쉬소비량 indexID : 소비타입, accountid, eRewardSource, rewardid
        eStatisticsType_PE_CASH_ALL_WEEK = 32,
        eStatisticsType_PE_CASH_ALL_MONTH = 33,

        eStatisticsType_PE_CASH_GOLD_DAY = 34,  // idnexID : 소비타입, accountid, 소비타입, itemid
        eStatisticsType_PE_CASH_GOLD_WEEK = 35,
        eStatisticsType_PE_CASH_GOLD_MONTH = 36,

        eStatisticsType_PE_CASH_CHIP_DAY = 37,
        eStatisticsType_PE_CASH_CHIP_WEEK = 38,
        eStatisticsType_PE_CASH_CHIP_MONTH = 39,

        eStatisticsType_PE_CASH_TICKET_DAY = 40,
        eStatisticsType_PE_CASH_TICKET_WEEK = 41,
        eStatisticsType_PE_CASH_TICKET_MONTH = 42,

        eStatisticsType_PE_CASH_CSITEM_DAY = 43,
        eStatisticsType_PE_CASH_CSITEM_WEEK = 44,
        eStatisticsType_PE_CASH_CSITEM_MONTH = 45,

        eStatisticsType_PE_GOLD_ALL_DAY = 46,
        eStatisticsType_PE_GOLD_ALL_WEEK = 47,
        eStatisticsType_PE_GOLD_ALL_MONTH = 48,

        eStatisticsType_PE_GOLD_BALL_DAY = 49,
        eStatisticsType_PE_GOLD_BALL_WEEK = 50,
        eStatisticsType_PE_GOLD_BALL_MONTH = 51,

        eStatisticsType_PE_GOLD_INGAMEITEM_DAY = 52,
        eStatisticsType_PE_GOLD_INGAMEITEM_WEEK = 53,
        eStatisticsType_PE_GOLD_INGAMEITEM_MONTH = 54,

        eStatisticsType_PE_GOLD_COLLECT_DAY = 55,
        eStatisticsType_PE_GOLD_COLLECT_WEEK = 56,
        eStatisticsType_PE_GOLD_COLLECT_MONTH = 57,

        eStatisticsType_PE_CHIP_ALL_DAY = 58,
        eStatisticsType_PE_CHIP_ALL_WEEK = 59,
        eStatisticsType_PE_CHIP_ALL_MONTH = 60,

        eStatisticsType_PE_CHIP_INGAMEITEM_DAY = 61,
        eStatisticsType_PE_CHIP_INGAMEITEM_WEEK = 62,
        eStatisticsType_PE_CHIP_INGAMEITEM_MONTH = 63,

        eStatisticsType_PE_CHIP_RENTALFEE_DAY = 64,
        eStatisticsType_PE_CHIP_RENTALFEE_WEEK = 65,
        eStatisticsType_PE_CHIP_RENTALFEE_MONTH = 66,

        eStatisticsType_PE_TICKET_ALL_DAY = 67,
        eStatisticsType_PE_TICKET_ALL_WEEK = 68,
        eStatisticsType_PE_TICKET_ALL_MONTH = 69,

        eStatisticsType_PE_TICKET_SLOTMACHINE_DAY = 70,
        eStatisticsType_PE_TICKET_SLOTMACHINE_WEEK = 71,
        eStatisticsType_PE_TICKET_SLOTMACHINE_MONTH = 72,

        eStatisticsType_PE_CASH_ITEMID_DAY = 73,
        eStatisticsType_PE_CASH_ITEMID_WEEK = 74,
        eStatisticsType_PE_CASH_ITEMID_MONTH = 75,

        eStatisticsType_PE_GOLD_ITEMID_DAY = 76,
        eStatisticsType_PE_GOLD_ITEMID_WEEK = 77,
        eStatisticsType_PE_GOLD_ITEMID_MONTH = 78,

        eStatisticsType_PE_CHIP_ITEMID_DAY = 79,
        eStatisticsType_PE_CHIP_ITEMID_WEEK = 80,
        eStatisticsType_PE_CHIP_ITEMID_MONTH = 81,

        /// <summary>
        /// Count is 82, one past PE_CHIP_ITEMID_MONTH, and is not a real type.
        /// </summary>
        eStatisticsType_Count
    }
    #endregion Statictics
}
