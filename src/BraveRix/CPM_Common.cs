/*
 * Enumerations for cross-promotion event kinds, store targets, paying and promoted app
 * identifiers, and per-user action states; they carry no logic.
 */
namespace BraveRix
{
    public enum CPM_EventType
    {
        Regist,
        Login,
        LevelUp,
        Tutorial,
    }

    public enum CPM_OpenStoreType
    {
        android,
        ios,
        facebook,
        amazon,
    }

    public static class CrossPromotion
    {
        public enum ePaymentAppID
        {
            CheerySports,
        }

        public enum ePromotionAppID
        {
            WinterSports,
        }

        public enum eInAppAction
        {
            Login, // 접속.
            PlayAllContents, // 특정 스테이지 클리어.

            /// <summary>
            /// Count takes the value 2, the number of actions declared before it.
            /// </summary>
            Count
        }

        public enum eInAppActionState
        {
            RegistrationPromotionUser,  // 등록.
            CompletePromotionUser,      // 클리어.
            CompletePaymentUser,    // 결제 완료.
        }
    }
}
