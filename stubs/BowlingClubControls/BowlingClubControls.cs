// Stand-in for the BowlingClubControls library's namespace, which PhaseMinigameJackpotKing names in a
// using; nothing in it is used.
namespace BowlingClubControls
{
}
