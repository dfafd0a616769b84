// Named by using directives of UI files (PanelJackpotKing, PanelPopupFail); none of its types is among the
// client's sources, and the files use none.
namespace Network
{
}
