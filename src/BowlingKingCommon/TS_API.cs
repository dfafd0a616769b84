// Named by using directives of UI files (PanelPopupGiftbox, PanelPopupInviteFriendFacebook); none of its types is
// among the client's sources, and the files use none.
namespace BowlingKingCommon.TS_API
{
}
