namespace BowlingKingWebCommon
{
    /// <summary>
    /// Starts at 1, so a zero value is not a valid popup type.
    /// </summary>
    public enum EPOPUP_TYPE
    {
        NewCashShop     = 1,            // New뱃지가 붙은 팝업창
        EventCashShop   = 2,            // 현재 이벤트중인 팝업창
        BallShop        = 3,            // 볼샵
        PinShop         = 4,            // 핀샵
        LaneShop        = 5,            // 레인샵
        EventFacebook   = 6,            // 페이스북 이벤트
        Normal          = 7,            // 그냥 통상적인 팝업창
    }
    /// <summary>
    /// After Invalid -1, the members take implicit values 0 to 4; Count is 5.
    /// </summary>
    public enum eCSType
    {
        eCSType_test_Invalid = -1,
        eCSType_test_1,
        eCSType_test_2,
        eCSType_test_3,
        eCSType_test_4,
        eCSType_test_5,
        eCSType_Count,
    }
}
