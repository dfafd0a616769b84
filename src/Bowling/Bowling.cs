// Named by using directives of UI files (PanelMyInfo, PanelMySingleInfo); none of its types is among the client's
// sources, and the files use none.
namespace Bowling
{
}
