/*
 * Shared game enums give fixed integers to daily events, matching, achievements, items, costs,
 * currency changes, rewards, stages, turns and log entries. Most of them reserve -1 as an Invalid
 * marker. Many end with a Cnt, Num or MaxCount member equal to the number of members counted from
 * 0, so that member can act as a count. The explicit numbers matter wherever a value is kept or
 * sent as an integer: renumbering a member changes what existing values mean. Members with the
 * same name in different enums do not share numbers.
 */
namespace BowlingKingCommon {
    /// <summary>
    /// Num 7 equals the number of members from None 0 through RequestStamina 6. The enum has no -1
    /// marker, so default(EDAILY_EVENT_TYPE) is None.
    /// </summary>
    public enum EDAILY_EVENT_TYPE {
        None = 0,
        MatchGame = 1, // 출입구 입장시 타입을 매칭으로 해줍니다.
        WeeklyChallenge = 2,
        SendChip = 3,
        RequestChip = 4,
        SendStamina = 5,
        RequestStamina = 6,

        Num = 7
    }

    /// <summary>
    /// No member has an explicit value, so None through End take 0 through 3 in declaration order,
    /// and None is the default. Reordering or inserting members renumbers every member after the
    /// change.
    /// </summary>
    public enum EJACKPOTKING_STATE
    {
        None,
        Initiailze,      // 잭팟킹 초기화 중.
        Start,           // 잭팟킹 시즌 작전 개시.
        End,
    }
    /// <summary>
    /// C# enums default to 0, so default(eAIMatchingType) is SupportUser and not Invalid. An unset
    /// field therefore reads as a real matching case.
    /// </summary>
    public enum eAIMatchingType {
        eAIMatchingType_Invalid           = -1,

        eAIMatchingType_SupportUser       = 0,  // 가까운 유저 수가 모자를 경우
        eAIMatchingType_SupportStarter    = 1,  // 가까운 유저도 없고, 신입만 있는 경우
        eAIMatchingType_Defeat            = 2,  // 패배시 NPC 매칭
        eAIMatchingType_Rematch           = 3,  // 재정전 NPC 매칭
        eAIMatchingType_Tutorial          = 4,  // 튜토리얼 게임 NPC 매칭
    }
    
    /// <summary>
    /// Values 0 through 43 run without gaps, but the stage members are split across the range, as
    /// noted at Stage1.
    /// </summary>
    public enum eAchievementdef {
        eAchievementdef_Invalid                 = -1,
        eAchievementdef_Strike                  = 0, // 스트라이크 성공
        eAchievementdef_Spare                   = 1, // 스페어
        eAchievementdef_StrikeStreak            = 2, // 스트라이크 연속
        eAchievementdef_Score                   = 3, // 스코어
        eAchievementdef_Win                     = 4, // 승리
        eAchievementdef_WinStreak               = 5, // 연승
        eAchievementdef_Gutter                  = 6, // GUTTER
        eAchievementdef_RemainGold              = 7, // 소지금 XXXX 달성
        eAchievementdef_RemainChip              = 8, // 소지 칩 
        eAchievementdef_RemainTicket            = 9, // 소지 Ticket
        eAchievementdef_TotalWinning            = 10,// 주고받은 총 금액
        eAchievementdef_FallenPin               = 11,// 넘어뜨린 핀 개수
        eAchievementdef_OwnedBall               = 12,// 볼 보유수
        eAchievementdef_UseCSItem               = 13,// 캐시 아이템 사용
        /// <summary>
        /// The stage members are not contiguous. Stage1–7 are 14–20, Stage8 is 38, and Stage9 and
        /// Stage10 are 40 and 41. Adding n − 1 to Stage1 gives the right member only for n up to 7.
        /// For n = 8 the sum is 21, which is LevelUp.
        /// </summary>
        eAchievementdef_PlayAtStage1            = 14,// 스테이지1에서 게임 시행
        eAchievementdef_PlayAtStage2            = 15,
        eAchievementdef_PlayAtStage3            = 16,
        eAchievementdef_PlayAtStage4            = 17,
        eAchievementdef_PlayAtStage5            = 18,
        eAchievementdef_PlayAtStage6            = 19,
        eAchievementdef_PlayAtStage7            = 20,
        eAchievementdef_LevelUp                 = 21, // 레벨업
        eAchievementdef_ContinuousAttendance    = 22, // 연속 출석
        eAchievementdef_PlayTime                = 23, // 총 플레이타임
        eAchievementdef_SM_BigWin               = 24,  // BIG WIN 슬롯머신
        eAchievementdef_SM_MegaWin              = 25,  // MEGA WIN 슬롯머신
        eAchievementdef_SwitchAccount           = 26,  // 계정 변경 하기
        eAchievementdef_TouchPrifile            = 27,  // 프로필 터치
        eAchievementdef_TouchOpponentProfile    = 28,  // 점수표의 상대방 슬롯 선택

        eAchievementdef_EnterShop               = 29,  // 상점 입장
        eAchievementdef_TouchAchievement        = 30,  // 업적 터치
        eAchievementdef_CollectChip             = 31,  // 칩 수거
        eAchievementdef_CollectChipBeforeCoolTime = 32,  // 미리 수거
        eAchievementdef_TouchCredits            = 33,  // 크레딧
        eAchievementdef_Defeat                  = 34,  // 패배
        eAchievementdef_Rematch                 = 35, // 리매치
        eAchievementdef_PlayWithFriend          = 36, // 프렌드 대전
        eAchievementdef_PlayWithFriend_Win      = 37, // 프렌드 승리
        eAchievementdef_PlayAtStage8            = 38,
        eAchievementdef_RemainChip_LessThen     = 39, // 칩 o개 미만인 상태
        eAchievementdef_PlayAtStage9            = 40,
        eAchievementdef_PlayAtStage10           = 41,
        eAchievementdef_RemainDiamond           = 42, // 다이아
        
        /// <summary>
        /// Cnt 43 equals the count of values 0 through 42, with every number in that range used
        /// once. It can bound a loop over every kind or size an array indexed by value.
        /// </summary>
        eAchievementdef_Cnt                     = 43,
    }
    
    /// <summary>
    /// Values 0 through 2 are contiguous after Invalid -1. The default is the first option,
    /// BLOCK_USER_MATCHING_ONLY_FRIEND, not INVALID.
    /// </summary>
    public enum eActorOptionType
    {
        INVALID                         = -1,
        BLOCK_USER_MATCHING_ONLY_FRIEND = 0,
        VIEW_INTERSTITIAL_AD = 1,
        VIEW_VIDEO_AD = 2,
    }

    public enum eActorRecordType
    {
        eActorRecordType_Invalid            = -1,
        eActorRecordType_SM_BigWin          = 0, // BigWin슬롯머신
        eActorRecordType_SM_MegaWin         = 1, // MegaWin슬롯머신
        eActorRecordType_Touch_OAProfile    = 2, // 점수표의 상대방 프로필 터치
        /// <summary>
        /// The count member, spelled as it stands, is 3: the record kinds 0 through 2.
        /// </summary>
        eActorRecordTyeCnt                  = 3,
    }
    
    public enum eBattleResult
    {
        eBattleResult_Invalid   = -1,
        eBattleResult_Draw      = 0,
        eBattleResult_Win       = 1,
        eBattleResult_Defeat    = 2,
        /// <summary>
        /// eBattleResultNum 3 counts Draw, Win and Defeat. Draw is 0, so an unset result reads as
        /// Draw rather than Invalid.
        /// </summary>
        eBattleResultNum        = 3,
    }
    
    public enum eCSItemChangeType
    {
        eCSItemChangeType_Invalid       = -1,
        /// <summary>
        /// BuyNUseInGameItem is 0 and so is the default value. UseImGameItem is 1.
        /// </summary>
        eCSItemChangeType_BuyNUseInGameItem = 0,
        eCSItemChangeType_UseImGameItem = 1,
    }

    // otl과 싱크가 있어야 함.
    public enum eCS_ProductType {
        /// <summary>
        /// The numbers in the member comments run one above each value for 0 through 5. ETC is 99
        /// while its comment says 9, and the values 6 through 98 are unassigned.
        /// </summary>
        eCashProductType_Invalid        = -1,
        eCashProductType_Gold           = 0,    //  1:골드(게임머니)
        eCashProductType_Chip           = 1,    //  2:칩
        eCashProductType_Ticket         = 2,    //  3:티켓
        eCashProductType_ConsumeItem    = 3,    //  4:소모성아이템
        eCashProductType_SpecialShop    = 4,    //  5:스페셜샵
        eCashProductType_Refill         = 5,    //  6:리필
        eCashProductType_ETC            = 99,   //  9:기타 
    }
    
    /// <summary>
    /// Always, Schedule and Period take 0, 1 and 2, and Always is the default.
    /// </summary>
    public enum eCS_SalesPolicy {
        eCS_SalesPolicy_Invalid     = -1,
        eCS_SalesPolicy_Always      = 0,    // 1:항시
        eCS_SalesPolicy_Schedule    = 1,    // 2:일정
        eCS_SalesPolicy_Period      = 2,    // 기간
    }
    
    /// <summary>
    /// Values 0 through 4 are contiguous: the actor itself and then ball, consumable item, pin and
    /// lane. Actor 0 is the default.
    /// </summary>
    public enum eChangeActorData
    {
        eChangeActorData_Invalid    = -1,
        eChangeActorData_Actor      = 0,
        eChangeActorData_Ball       = 1,
        eChangeActorData_ConsumeItem= 2,
        eChangeActorData_Pin        = 3,
        eChangeActorData_Lane       = 4,
    }
    
    /// <summary>
    /// After_CoolTime is 0 and therefore the default. Befor_CoolTime is 1. Member names are kept as
    /// written.
    /// </summary>
    public enum eCollectType {
        eCollectType_INvalid        = -1,
        eCollectType_After_CoolTime = 0,
        eCollectType_Befor_CoolTime = 1,
    }
    
    /// <summary>
    /// eCostTypeCnt 7 counts the payment kinds from Gold 0 through Stamina 6. Gold is the default.
    /// </summary>
    public enum eCostType {
        eCostType_Invalid   = -1,
        eCostType_Gold      = 0,    // 골드로 구매
        eCostType_Chip      = 1,    // 칩으로 구매
        eCostType_Ticket    = 2,    // 티켓으로 구매
        eCostType_ConsumeItem = 3,  // 아이템으로 구매
        eCostType_Ball      = 4,    // 볼로 지불
        eCostType_Diamond   = 5,    // 다이아로 지불
        eCostType_Stamina   = 6,    // 스테미나로 지불.
        eCostTypeCnt        = 7,
    }
    
    /// <summary>
    /// MaxCount 2 counts Buff and DeBuff.
    /// </summary>
    public enum eEffectActionType{
        Invalid = -1,
        Buff = 0,                   // 상태이상타입은 버프
        DeBuff = 1,                 // 상태이상타입은 디버프
        MaxCount = 2,
    }
    
    /// <summary>
    /// NoneSkill 0 through SplitBall 9 are contiguous, and MaxCount 10 counts all of them,
    /// NoneSkill included.
    /// </summary>
    public enum eEffectSkillType{
        Invalid = -1,
        NoneSkill = 0,              // 효과가 없는 스킬 -> 게임중 자동시전 스킬
        IncreaseBallSize = 1,       // 볼의 크기 증가
        NoGutter = 2,               // 거터를 핀의 정가운데로 변경
        PlayRewind = 3,             // 벽에 맞아 되돌아간 볼을 다시 앞으로 보냄
        IncreaseChip = 4,           // 리워드 돈의 증가
        DecreaseChip = 5,           // 보상 돈의 감소
        IncreaseExp = 6,            // 경험치의 증가
        IgnoreObstacle = 7,         // 장애물을 무시하고 볼을 굴림
        IncreaseTurnLimitTime = 8,  // 보유할 수 있는 턴시간 연장
        SplitBall = 9,              // 볼이 갈리는 현상
        MaxCount = 10,
    }
    
    /// <summary>
    /// Unlike most enums here, Invalid is 0, so default(eEffectUseType) is Invalid. MaxCount 3 is
    /// one past Active 2, so an array indexed by value needs three slots, with slot 0 unused by
    /// valid kinds.
    /// </summary>
    public enum eEffectUseType{
        Invalid = 0,
        Passive = 1,                // 패시브 형태 아이템
        Active = 2,                 // 액티브 형태 아이템
        MaxCount = 3,
    }
    
    /// <summary>
    /// num 3 counts None, Once and Weekly. None is the default.
    /// </summary>
    public enum eEventRepeatType {
        Invalid = -1,

        None    = 0,    // 반복 없음 (일시 적용)

        Once    = 1,    // 이벤트 적용, 이벤트 종료

        Weekly  = 2,    // 매 주

        num     = 3,
    }
    
    /// <summary>
    /// Each value equals its frame count, so casting to int gives 5, 7 or 10 directly. No member is
    /// 0, so default(eFrameType) names no member and compares unequal to all four.
    /// </summary>
    public enum eFrameType {
        eFrameType_Invalid  = -1,
        eFrameType_5Frame   = 5,
        eFrameType_7Frame   = 7,
        eFrameType_10Frame  = 10,
    }
    
    /// <summary>
    /// Offline is 0, so an unset state reads as Offline.
    /// </summary>
    public enum eFriendOnlineState {
        eFriendOnlineState_Invalid  = -1,
        eFriendOnlineState_Offline  = 0,
        eFriendOnlineState_Online   = 1,
    }
    
    /// <summary>
    /// InGameFriend 0 is the default.
    /// </summary>
    public enum eFriendType {
        eFriendType_Invalid         = -1,
        eFriendType_InGameFriend    = 0,
        eFriendType_FacebookFriend  = 1,
    }

    /// <summary>
    /// None -1 marks no mode, and Num 3 counts the modes 0 through 2. WeeklyChallenge is 0 here but
    /// 2 in EDAILY_EVENT_TYPE, so casting an int from one enum to the other changes its meaning.
    /// </summary>
    public enum eGameMode{
        None = -1,
        WeeklyChallenge = 0,
        NormalBattle = 1,
        FriendBattle = 2,
        Num = 3,
    }

    /// <summary>
    /// eGiftType_Cnt 7 counts Gold 0 through Diamond 6.
    /// </summary>
    public enum eGiftType {
        eGiftType_Invalid       = -1,
        eGiftType_Gold          = 0,
        eGiftType_Chip          = 1,
        eGiftType_Ticket        = 2,
        eGiftType_ConsumeItem   = 3,
        eGiftType_Ball          = 4,    // BallID에 따라 시간제/기간제 가 정해짐
        eGiftType_Message       = 5,    // 선물에 메시지만 관련된 경우
        eGiftType_Diamond       = 6,
        eGiftType_Cnt           = 7,
    }
    
    /// <summary>
    /// Low is 0 and therefore the default. Hi is 1.
    /// </summary>
    public enum eHiLowRule {
        Invalid     = -1,
        Low         = 0,
        Hi          = 1,
    }
    
    /// <summary>
    /// The equip kinds are not contiguous. Ball is 0, while Pin, Lane and Char are 4, 5 and 6, with
    /// the consumable, box and frame kinds between them.
    /// </summary>
    public enum eItemType {
        Invalid                 = -1,
        EquipBall               = 0,
        ConsumableItem          = 1,
        QuestionBox             = 2,
        RollbackFrame           = 3,
        EquipPin                = 4,
        EquipLane               = 5,
        EquipChar               = 6,
    }
    
    /// <summary>
    /// eLaneEndTypeNum 2 counts ShowDown and Leave.
    /// </summary>
    public enum eLaneEndType {
        eLaneEndType_Invalid    = -1,
        eLaneEndType_ShowDown   = 0,
        eLaneEndType_Leave      = 1,
        eLaneEndTypeNum         = 2,
    }
    
    /// <summary>
    /// Invalid is 0 here, so an unset value is Invalid. LogIn and LogOut start at 1.
    /// </summary>
    public enum eLogInOutType {
        eLogInOutType_Invalid   = 0,
        eLogInOutType_LogIn     = 1,
        eLogInOutType_LogOut    = 2,
    }
    
    /// <summary>
    /// Num 4 counts None as well as the three logout kinds, so it is one past Duplicate 3.
    /// </summary>
    public enum eLogOutType {
        None        = 0,
        AbNormal    = 1,
        Normal      = 2,
        Duplicate   = 3,
        Num         = 4,
    }
    
    /// <summary>
    /// Values 0 through 27 are contiguous. The same member name has a different number in each
    /// offset enum. For example, Reward is 6 here, 5 in eOffsetGoldType, 4 in eOffsetItemType, 3 in
    /// eOffsetTicketType and 1 in eOffsetDiamondType and eOffsetStaminaType.
    /// </summary>
    public enum eOffsetChipType {
        Invalid                             = -1,
        PaymentByCash                       = 0,
        BuyBall                             = 1,
        BuyInGameItem                       = 2,
        EntryFee                            = 3,
        PayPrize                            = 4,
        LevelUpReward                       = 5,
        Reward                              = 6,
        SlotMachine_Prize                   = 7,
        CollectChip_BeforeCoolTime_Cost     = 8,
        CollectChip_Reward                  = 9,
        Achievement                         = 10,
        Reward_Ranking                      = 11,
        Reward_Periodic                     = 12,
        Reward_SubstituteBall               = 13,
        RefundsEntryFee                     = 14,
        Reward_Roulette                     = 15,
        Refill                              = 16,
        QuestionBox                         = 17,
        RollbackFrame                       = 18,
        BuyPin                              = 19,
        MissionReward                       = 20,
        HiLowEntryFee                       = 21,
        HiLowReward                         = 22,
        WeeklyChallengeReward               = 23,
        BuyChar                             = 24,
        GiftBox                             = 25,
        Reward_InviteFbFriend               = 26,
        JackpotKingGameReward               = 27,
    }
    
    /// <summary>
    /// Values 0 through 10 are contiguous. GiftBox is 10 here but 25 in eOffsetChipType.
    /// </summary>
    public enum eOffsetDiamondType {
        Invalid                             = -1,
        PaymentByCash                       = 0,
        Reward                              = 1,
        Reward_Periodic                     = 2,
        BuyPin                              = 3,
        BuyLane                             = 4,
        Reselection                         = 5,
        MissionReward                       = 6,
        Reward_Ranking                      = 7,
        Reward_Roulette                     = 8,
        WeeklyChallengeReward               = 9,
        GiftBox                             = 10,
    }
    
    /// <summary>
    /// Values 0 through 20 are contiguous. BuyConsumeItem 3 has no counterpart in the chip enum,
    /// which shifts every later member relative to eOffsetChipType.
    /// </summary>
    public enum eOffsetGoldType {
        Invalid                             = -1,
        PaymentByCash                       = 0,    // 캐쉬아이템 구매
        BuyBall                             = 1,    // 영구볼 구매
        BuyInGameItem                       = 2,    // 게임아이템구매
        BuyConsumeItem                      = 3,    // 소모성아이템구매
        LevelUpReward                       = 4,    // 레벨업보상
        Reward                              = 5,    // 보상
        CollectChip_BeforeCoolTime_Cost     = 6,    // 미리수거비용
        Achievement                         = 7,    // 업적
        Reward_Ranking                      = 8,
        Reward_Periodic                     = 9,
        Reward_SubstituteBall               = 10,   // 대체볼 보상
        Reward_Roulette                     = 11,   // 룰렛 보상
        EntryFee                            = 12,   // 게임참가비
        RefundsEntryFee                     = 13,   // 환불참가비
        QuestionBox                         = 14,   // 퀘스트 박스
        RollbackFrame                       = 15,   // 롤백 프레임
        BuyPin                              = 16,   // 핀일때
        MissionReward                       = 17,   // 미션(False같은것)
        WeeklyChallengeReward               = 18,   // 위클리 챌린지
        BuyChar                             = 19,
        GiftBox                             = 20,   // 선물로 인한 업데이트
    }
    
    /// <summary>
    /// Values 0 through 16 are contiguous. UseInGameItem 3 and UseRollbackFrame 10 occupy numbers
    /// that other offset enums give to different members.
    /// </summary>
    public enum eOffsetItemType {
        Invalid                             = -1,
        PaymentByCash                       = 0,    // 캐쉬아이템 구매
        BuyBall                             = 1,    // 영구볼 구매
        BuyInGameItem                       = 2,    // 게임아이템구매
        UseInGameItem                       = 3,    // 게임아이템 사용
        Reward                              = 4,    // 보상
        Reward_Periodic                     = 5,
        Reward_Ranking                      = 6,
        Reward_Roulette                     = 7,    // 룰렛에서 구매
        Achievement                         = 8,
        QuestionBox                         = 9,    // 퀘스트 박스
        UseRollbackFrame                    = 10,   // 롤백 프레임 사용
        BuyPin                              = 11,   // 핀일때
        BuyLane                             = 12,   // 레인일때
        MissionReward                       = 13,   // 미션
        HiLowReward                         = 14,
        WeeklyChallengeReward               = 15,   // 위클리 챌린지
        GiftBox                             = 16,
    }
    
    public enum eOffsetStaminaType {
        Invalid                 = -1,
        Buy                     = 0,    // 스테미나 구매   
        Reward                  = 1,    // 스테미나 보상
        TimeRecovery            = 2,    // Time recovery
        GiftBox                 = 3,    // 선물 보내기
        WeeklyChallenge         = 4,    // 도전
        /// <summary>
        /// From here on the members have no explicit value, so Reward_Ranking, Reward_Roulette,
        /// WeeklyChallengeReward and PaymentByCash take 5, 6, 7 and 8 in order after
        /// WeeklyChallenge 4. Inserting a member above them renumbers all four.
        /// </summary>
        Reward_Ranking
        , Reward_Roulette
        , WeeklyChallengeReward
        , PaymentByCash
    }
    
    /// <summary>
    /// Values 0 through 12 are contiguous. SlotMachine 2 sits where most other offset enums have
    /// BuyBall or Reward_Periodic.
    /// </summary>
    public enum eOffsetTicketType {
        Invalid                             = -1,
        PaymentByCash                       = 0,    // 캐쉬아이템으로 인한 업데이트
        LevelUpReward                       = 1,    // 레벨업으로 인한 업데이트
        SlotMachine                         = 2,    // 슬롯머신에서 사용
        Reward                              = 3,
        Achievement                         = 4,    // 업적
        Reward_Ranking                      = 5,    
        Reward_Periodic                     = 6,
        Reward_SubstituteBall               = 7,    // 대체볼 보상
        Reward_Roulette                     = 8,    // 룰렛 보상
        QuestionBox                         = 9,
        MissionReward                       = 10,   // 미션

        WeeklyChallengeReward               = 11,   // 위클리 챌린지
        GiftBox                             = 12,


    }
    
    /// <summary>
    /// Values 0 through 7 are contiguous, and Gold 0 is the default.
    /// </summary>
    public enum ePackageItemType {
        ePackageItemType_Invalid    = -1,
        ePackageItemType_Gold       = 0,
        ePackageItemType_Chip       = 1,
        ePackageItemType_Ticket     = 2,
        ePackageItemType_CS_SizeUp  = 3,
        ePackageItemType_Equip_Ball = 4,
		ePackageItemType_RefillChip = 5,
		ePackageItemType_Diamond	= 6,
        ePackageItemType_Stamina	= 7,
    }
    
    /// <summary>
    /// ePeriodicRewardType_Cnt 4 counts the four kinds 0 through 3.
    /// </summary>
    public enum ePeriodicRewardType {
        ePeriodicRewardType_Invalid                 = -1,
        ePeriodicRewardType_TwitterFeed             = 0,
        ePeriodicRewardType_FacebookFeed            = 1,
        ePeriodicRewardType_VideoAD_Offer1          = 2,
        ePeriodicRewardType_VideoAD_Offer2          = 3,
        ePeriodicRewardType_Cnt                     = 4,
    }
    
    /// <summary>
    /// eQuestionBoxType_Cnt 5 counts Gold 0 through ReverseTilt 4.
    /// </summary>
    public enum eQuestionBoxType {
        eQuestionBoxType_Invalid            = -1,
        eQuestionBoxType_Gold               = 0,
        eQuestionBoxType_Chip               = 1,
        eQuestionBoxType_Ticket             = 2,
        eQuestionBoxType_SizeUp             = 3,
        eQuestionBoxType_ReverseTilt        = 4,
        eQuestionBoxType_Cnt                = 5,
    }
    
    /// <summary>
    /// eRewardType_Cnt 19 counts the values 0 through 18. The six InviteFriends members occupy 4
    /// through 9 in increasing order of their suffix.
    /// </summary>
    public enum eRewardType {
        eRewardType_Invalid                 = -1, 
        eRewardType_Rate                    = 0,    
        eRewardType_FacebookLogin           = 1,
        eRewardType_FacebookLikeIt          = 2,
        eRewardType_FacebookFeedMsg         = 3,
        eRewardType_InviteFriends_3         = 4, 
        eRewardType_InviteFriends_5         = 5, 
        eRewardType_InviteFriends_10        = 6, 
        eRewardType_InviteFriends_20        = 7,
        eRewardType_InviteFriends_30        = 8,
        eRewardType_InviteFriends_40        = 9,
        eRewardType_TwitterLogin            = 10,
        eRewardType_Advertisement           = 11, // CPI 광고 보상 (광고 받고 나가기 누르면 보상,  - 현재 Sponsorpay나 ChartBoost에서 사용중) - 볼 얻는거가 없음
        eRewardType_Advertisement_CSItem    = 12,
        eRewardType_InviteQuiescenceFriends = 13,
        eRewardType_Advertisement_Diamond   = 14,
        eRewardType_CrossPromotion_1        = 15,
        eRewardType_CrossPromotion_2        = 16,
        eRewardType_CrossPromotion_3        = 17,
        eRewardType_TwitterFeed             = 18,
        eRewardType_Cnt                     = 19,
    }
    
    /// <summary>
    /// eStageType_Cnt 3 counts Matching, Single and Tournament.
    /// </summary>
    public enum eStageType {
        eStageType_Invalid      = -1,
        eStageType_Matching     = 0,    // 유저 매칭 스테이지
        eStageType_Single       = 1,    // 싱글 스테이지
        eStageType_Tournament   = 2,    // 토너먼트 스테이지
        eStageType_Cnt          = 3,
    }
    
    /// <summary>
    /// eTicketType_Cnt 4 counts the four kinds 0 through 3.
    /// </summary>
    public enum eTicketType {
        eTicketType_Invalid     = -1,
        eTicketType_Free        = 0,    // 무료 티켓 = 0
        eTicketType_2Tickets    = 1,    // 미니게임 참가 비용only
        eTicketType_4Tickets    = 2,    // 미니게임 참가 비용only
        eTicketType_8Tickets    = 3,    // 미니게임 참가 비용only
        eTicketType_Cnt         = 4,
    }
    
    /// <summary>
    /// None 0 is the default, so an unset turn reads as None rather than Invalid.
    /// </summary>
    public enum eTurnType {
        eTurnType_Invalid   = -1,
        eTurnType_None      = 0,
        eTurnType_first     = 1,
        eTurnType_Spare     = 2,
        eTurnType_Bonus     = 3,
    }

    /// <summary>
    /// The enum is backed by byte, so every value must fit in 0–255 and no -1 marker is possible.
    /// All 0 is the default. eUserLogType_Max 33 counts All through EndJackpotKingGame.
    /// </summary>
    public enum eUserLogType : byte {
        All                     = 0,
        Registration            = 1,
        SwitchAccount           = 2,
        LoginLogout             = 3,
        PaymentCash             = 4,
        BuyEquipBall            = 5,
        PlayGameStart           = 6,
        PlayGameResult          = 7,
        Achievement             = 8,
        SlotMachine             = 9,
        CommonReward            = 10,
        ChangeGold              = 11,
        ChangeChip              = 12,
        ChangeTicket            = 13,
        ChangeItem              = 14,
        FacebookFeed            = 15,
        FacebookInviteFriend    = 16,
        CollectChip             = 17,
        ConsumableItem          = 18,
        ReConnection            = 19,
        PeriodicReward          = 20,
        TwitterFeed             = 21,
        Roulette                = 22,
        BuyEquipPin             = 23,
        Mission                 = 24,
        BuyEquipLane            = 25,
        ChangeDiamond           = 26,
        RewardEquipPiece        = 27,
        GiftBoxRecv             = 28,
        GiftBoxSend             = 29,
        VideoAD_Offer           = 30,
        StartJackpotKingGame    = 31,
        EndJackpotKingGame      = 32,
        eUserLogType_Max        = 33, 
    }
}
