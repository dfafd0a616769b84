namespace BowlingKingCommon {
    /// <summary>
    /// Shared error codes; the negative, zero and one values are generic outcomes, and feature
    /// codes are grouped by hundreds.
    /// </summary>
    public enum COMMON_ERROR_CODE {
		ERROR_EXCEPTION                                     = -1,   // 오류
        ERROR_FAILED                                        =  0,   // 실패
        ERROR_SUCCESS                                       =  1,   // 성공

        /// <summary>
        /// Codes from 10 to 101 are generic server and network failures outside the feature groups.
        /// </summary>
        ERROR_UNKNOWN_SERVER_ERROR                          =  10,  // 서버 오류

        ERROR_NETWORK_PROCESS_ERROR                         =  101, // 네트워크에서 오류

        /// <summary>
        /// The 1000s block holds lane-join failures, numbered from 1001.
        /// </summary>
        ERROR_JOIN_LANE_UNKNOWN_ERROR                       =  1001,    // 배틀 케이스에 들어가질 못함
        ERROR_JOIN_LANE_WAITING_FOR_OPPONENT                =  1002,    // 배틀 케이스에 들어가질 못함. 상대방 기다리는 중이라
        ERROR_JOIN_LANE_LOCKED_STAGE                        =  1003,    // 잠겨 있는 스테이지에 들어가려고 함.
        ERROR_JOIN_LANE_NOT_ENOUGH_ENTRY_FEE                =  1004,    // Entry Fee 지불할 재화가 부족하다.
        ERROR_JOIN_LANE_NOT_SUITABLE_FOR_GRADE              =  1005,    // Grade에 알맞은 Stage가 아니다
        ERROR_JOIN_LANE_ALREAY_IN_READY_POOL                =  1006,    // 이미 레디풀에 들어가 있다.
        ERROR_JOIN_LANE_INVALID_SEARCH_REQUEST_TUTORIAL     =  1007,    // Tutorial_League에서는 foward를 할 수 없음.
        
        ERROR_READY_TO_PLAY_UNKNOWN_ERROR                   =  1201,    // 출입구 상태 변경 오류
        ERROR_READY_TO_PLAY_INVALID_LANEID                  =  1202,    // 잘못된 LANEID

        ERROR_REBATTLE_UNKNOWN_ERROR                        =  1301,    // 리배틀 오류
        ERROR_REBATTLE_IS_NOT_REBATTLE_TIME                 =  1302,    // 리배틀 시간이 아님
        ERROR_REBATTLE_CANNOT_FIND_OPPONENT                 =  1303,    // 상대방을 찾을 수 없음
        ERROR_REBATTLE_INVALID_ACTOR                        =  1304,    // 잘못된 시도 (상대방 리배틀 요청이 없는 상황에서 의도적으로 리배틀 요청한 경우)
        ERROR_REBATTLE_INVALID_BATTLELANE                   =  1305,    // 잘못된 BattleLane 정보
        
        ERROR_PROGRESS_BATTLE_USEITEM_ISNOT_BATTLE          =  1401,    // Battle 중이 아님.
        ERROR_PROGRESS_BATTLE_USEITEM_ISNOT_MY_TURN         =  1402,    // Turn이 내차례가 아님.
        ERROR_PROGRESS_BATTLE_USEITEM_LACKOF_ITEMCOUNT      =  1403,    // 아이템 개수가 부족해서 아이템을 사용할 수 없음
        ERROR_PROGRESS_BATTLE_USEITEM_LACKOF_ITEMCOST       =  1404,    // 돈이 부족해서 아이템을 사용할 수 없음
        ERROR_PROGRESS_BATTLE_USEITEM_INVALID_ITEMID        =  1405,    // 잘못된 아이템을 사용함.
        /// <summary>
        /// Returned when a second skill is sent for the same quiz.
        /// </summary>
        ERROR_PROGRESS_BATTLE_USEITEM_DUPLICATED_REQUEST    =  1406,    // 하나의 퀴즈에 두개 이상의 스킬을 사용함.

        ERROR_MINI_GAME_UNKNOWN_ERROR                       =  1501,    // 미니게임 관련 오류
        /// <summary>
        /// The free mini game is limited to one play after the tutorial.
        /// </summary>
        ERROR_MINI_GAME_CANNOT_PLAY_FREE_MINI_GAME          =  1502,    // 튜토리얼 이후 무료 미니게임 한 번 수행했음.
        ERROR_MINI_GAME_INVALID_TICKET_TYPE                 =  1503,    // 플레이 타입이 잘못됨(tagMiniGame_16Grid_TicketType)
        ERROR_MINI_GAME_LACKOF_TICKETCOUNT                  =  1504,    // 티켓 개수가 부족함

        ERROR_COLLECT_CHIP_UNKNOWN_ERROR                    =  1601,    // 칩 수거 관련 오류
        ERROR_COLLECT_CHIP_INVALID_COLLECTTYPE              =  1602,    // 이상한 COLLECT TYPE 값을 클라이언트에서 보냄
        ERROR_COLLECT_CHIP_INVALID_COSTTYPE                 =  1603,    // 미리 수거한다일 때 잘못된 COST TYPE 가 전달됨
        ERROR_COLLECT_CHIP_NOT_ENOUGH_COOLTIME              =  1604,    // 쿨다운 타임이 되지 않았으나 칩 수거를 요청
        ERROR_COLLECT_CHIP_NOT_ENOUGH_COST                  =  1605,    // 미리 칩을 수거하는대 비용이 부족함

        ERROR_REWARD_UNKNOWN_ERROR                          =  1701,    // 보상 관련 오류
        ERROR_REWARD_INVALID_REWARDTYPE                     =  1702,    // 잘못된 보상 타입을 요청
        ERROR_REWARD_ALREADY_REWARD                         =  1703,    // 이미 보상을 받음

        ERROR_FRIEND_UNKNOWN_ERROR                          =  1801,    // 인게임 친구 관련 오류
        ERROR_FRIEND_INVITE_FRIEND                          =  1802,    // 자기 자신에게 친구 추가 할 수 없음.
        ERROR_FRIEND_INVITE_DUPLICATE                       =  1803,    // 이미 친구 추가가 되어 있음.
        ERROR_FRIEND_ALREADY_FRIEND                         =  1804,    // 이미 친구.
        ERROR_FRIEND_INVITE_DUPLICATE_REQUEST               =  1805,    // 이미 친구 초청이 왔음.
        ERROR_FRIEND_BLOCK_MY_ACCOUNT                       =  1806,    // 초대하려는 사람이 나를 블럭했음.
        ERROR_FRIEND_NOT_MY_FRIEND                          =  1807,    // 내 친구가 아님.
        ERROR_FRIEND_BATTLE_ALREADY_IN_READYLIST            =  1808,    // 이미 출입구에 들어가 있습니다.
        ERROR_FRIEND_BATTLE_ACCEPT_FRIEND_OFFLINE           =  1809,    // 친구가 오프라인 상태 입니다.
        ERROR_FRIEND_BATTLE_ACCEPT_CANNOT_CREATE_FRIEND     =  1810,    // 도전한 상대와 친구가 해제 되었거나 상대방이 오프라인 상태입니다.
        ERROR_FRIEND_BATTLE_ACCEPT_INVALID_REQUEST          =  1811,    // 잘못된 요청입니다.

        /// <summary>
        /// User matching shares the 1800s block with friends, starting at 1851.
        /// </summary>
        ERROR_USER_MATCHING_REQ_INVALID_TARGET_USER         =  1851,    // 유저 매칭 할 수 없는 상대방
        ERROR_USER_MATCHING_REQ_OFFLINE_USER                =  1852,    // 유저 매칭요청하려는 대상이 오프라인 상태 입니다.
        ERROR_USER_MATCHING_REQ_ALREAY_IN_READYLIST         =  1853,    // 출입구에 이미 들어가 있음.
        ERROR_USER_MATCHING_REQ_OPPONENT_IN_READYLIST       =  1854,    // 상대방이 출입구에 들어가 있음.

        /// <summary>
        /// 1855 continues the matching numbers even though the name says friend battle.
        /// </summary>
        ERROR_FRIEND_BATTLE_PLAY_JACK_POT_KING_GAME         =  1855,    // 잭팟킹 게임을 진행중입니다.
        
        ERROR_INGAME_CHANGEBALL_UNKNOWN_ERROR               =  1901,    // 인게임 볼 바꾸기 에러
        ERROR_INGAME_CHANGEBALL_SAME_BALLID                 =  1902,    // 바꾸길 원하는 볼이 같은 볼임.
        ERROR_INGAME_CHANGEBALL_IS_NOT_MY_BALL              =  1903,    // 볼을 보유하고 있지 않음.
        
        ERROR_INGAME_CHANGEPIN_UNKNOWN_ERROR                =  1951,    // 인게임 핀 바꾸기 에러
        ERROR_INGAME_CHANGEPIN_SAME_PINID                   =  1952,    // 바꾸길 원하는 핀이 같은 핀임.
        ERROR_INGAME_CHANGEPIN_IS_NOT_MY_PIN                =  1953,    // 핀을 보유하고 있지 않음.

        ERROR_INGAME_CHANGELANE_UNKNOWN_ERROR               =  1981,    // 인게임 레인 바꾸기 에러
        ERROR_INGAME_CHANGELANE_SAME_LANEID                 =  1982,    // 바꾸길 원하는 레인이 같은 레인임.
        ERROR_INGAME_CHANGELANE_IS_NOT_MY_LANE              =  1983,    // 레인을 보유하고 있지 않음.

        ERROR_PERIODIC_REWARD_UNKNOWN_ERROR                 =  2001,    // 주기적으로 오는 보상 바꾸기 에러
        ERROR_PERIODIC_REWARD_ALREADY_RECEIVED_ALL_REWARD   =  2002,    // 하루에 받을수 있는 개수를 이미 했해서 보상을 받을수 없을때


        ERROR_BUY_INGAME_EQUIP_BALL_UNKNOWN_ERROR           =  2101,    // 인게임 볼 사기
        ERROR_BUY_INGAME_EQUIP_BALL_ALREADY_MY_BALL         =  2102,    // 이미 내가 보유하고 있는 볼
        ERROR_BUY_INGAME_EQUIP_BALL_NOT_ENOUGH_COST         =  2103,    // 볼을 사기에 비용이 충분하지 않음.
        ERROR_BUY_INGAME_EQUIP_BALL_LOW_LEVEL               =  2104,    // 레벨 묶여 있어서 사지 못함

        
        ERROR_BUY_INGAME_EQUIP_PIN_UNKNOWN_ERROR            =  2151,    // 인게임 핀 사기
        ERROR_BUY_INGAME_EQUIP_PIN_NOT_HAVING               =  2152,    // 핀을 보유하지 않음.
        ERROR_BUY_INGAME_EQUIP_PIN_NOT_ENOUGH_COST          =  2153,    // 핀을 사기에 비용이 충분하지 않음.
        ERROR_BUY_INGAME_EQUIP_PIN_ACTIVE_ERROR             =  2154,    // 핀을 보유하지 않음.

        ERROR_BUY_INGAME_EQUIP_LANE_UNKNOWN_ERROR           =  2201,    // 인게임 레인 사기
        ERROR_BUY_INGAME_EQUIP_LANE_NOT_HAVING              =  2202,    // 레인을 보유하지 않음.
        ERROR_BUY_INGAME_EQUIP_LANE_NOT_ENOUGH_COST         =  2203,    // 레이나을 사기에 비용이 충분하지 않음.
        ERROR_BUY_INGAME_EQUIP_LANE_ACTIVE_ERROR            =  2204,    // 레이나을 보유하지 않음.


        /// <summary>
        /// These values repeat 2201 to 2203 from the lane purchase codes, so the numbers alone
        /// cannot tell the two groups apart.
        /// </summary>
        ERROR_INGAME_ROLLBACK_FRAME_UNKNOWN_ERROR           =  2201,    // 인게임 롤백 프레임 에러
        ERROR_INGAME_ROLLBACK_FRAME_NOT_ENOUGH_COST         =  2202,    // 비용이 충분하지 않음.
        ERROR_INGAME_ROLLBACK_FRAME_ALREAY_USE_THIS_GAME    =  2203,    // 이번 게임에서 이미 스킬을 사용함.


        ERROR_BUY_INGAME_EQUIP_PIECE_RESELECT_UNKNOWN_ERROR =  2301,    // 조각 재선택 에러
        /// <summary>
        /// The reselect count is expected to be between 0 and 3.
        /// </summary>
        ERROR_BUY_INGAME_EQUIP_PIECE_RESELECT_WRONG_RESELCT_COUNT      =  2302,    // 0~3번중 잘못된 재선택 기회
        ERROR_BUY_INGAME_EQUIP_PIECE_RESELECT_NOT_ENOUGH_COST          =  2303,    // 재선택 비용이 충분하지 않음

        ERROR_GIFT_BOX_UNKNOWN                                      = 2401,     // 선물 보내기 에러
        ERROR_GIFT_BOX_CANT_SEND_GIFT_NOT_FRIEND                    = 2402,     // 친구가 아닌 유저에게 선물을 보내거나 수신
        ERROR_GIFT_BOX_CANT_SEND_EXIST_SEND_GIFT_HISTORY            = 2403,     // 이미 보낸 선물, 제거되지 않은 선물이 있음 선물함에서 확인해 볼 것
        /// <summary>
        /// Returned when the gift order is wrong or the sender's gift box is inconsistent.
        /// </summary>
        ERROR_GIFT_BOX_NOT_EXIST_GIFT                               = 2404,     // 선물의 순서가 틀리거나 발송자의 선물함이 비정상일 때
        ERROR_GIFT_BOX_EXCEED_DAILY_SEND_STAMINA_CNT                = 2405,     // 하루에 보낼수 있는 스테미나 선물 횟수 초과
        ERROR_GIFT_BOX_EXCEED_DAILY_PESTER_STAMINA_CNT              = 2406,     // 하루에 요청할수 있는 스테미나 선물 횟수 초과
        ERROR_GIFT_BOX_CANT_PESTER_GIFT_NOT_FRIEND                  = 2407,     // 친구가 아닌 유저에게 선물을 요청할 수 없다
        ERROR_GIFT_BOX_CANT_PESTER_EXIST_PESTER_GIFT_HISTORY        = 2408,     // 이미 요청한 선물, 제거되지 않은 요청 선물이 있음 선물함에서 확인해 볼 것
        ERROR_GIFT_BOX_CANT_RECV_MAX_STAMINA                        = 2409,     // 보유한 스테미나가 Max입니다.

        ERROR_JACK_POT_KING_UNKNOWN                                 = 2501,     // 잭팟킹 관련 오류
        ERROR_JACK_POT_KING_NOT_EXIST_USER                          = 2502,     // 잭팟킹에 데이타 누락
        ERROR_JACK_POT_KING_REMAIN_REFRESH_PLAY_TIME                = 2503,     // 게임이 진행되는 도중
        ERROR_JACK_POT_KING_NOT_ENOUGH_ENTRY_FEE                    = 2504,     // 참가비 부족함
        ERROR_JACK_POT_KING_NOT_EXIST_ENTITY                        = 2505,     // 잭팟 Enitiy_Id 가 존재하지 않음
        ERROR_JACK_POT_KING_NOT_BEING_GAME                          = 2506,     // 잭팟킹 플레이를 진행하고 있지 않습니다.
        ERROR_JACK_POT_KING_SEASON_IS_NOT_IN_PROGRESS               = 2507,     // 잭팟킹 시즌이 진행중이지 않습니다.
    }
}
