// Named by using directives of UI files (PanelPopupChallengeReward and the challenge ranking slots); none of its
// types is among the client's sources, and the files use none.
namespace BowlingPlugin.Common
{
}
