// Named by using directives of UI files (PanelMainMenu, the jackpot result panels...); none of its types is among
// the client's sources, and the files use none.
namespace DefineNetworkProtocol
{
}
