// Stand-ins for namespaces of outside libraries that src/ names in usings but uses nothing from
// (TinyXml: MissionManager, whose reader TinyXmlReader is in src; BowlingClubControls:
// PhaseMinigameJackpotKing; BowlingPlugin.Common: the challenge ranking slots and reward popup;
// Bowling: the my-info panels; BowlingKingCommon.TS_API: the gift box and Facebook invite popups;
// UnityEngine.SocialPlatforms: src/GooglePlayGames). Each only has to exist.
namespace TinyXml
{
}

namespace BowlingClubControls
{
}

namespace BowlingPlugin.Common
{
}

namespace Bowling
{
}

namespace BowlingKingCommon.TS_API
{
}

namespace UnityEngine.SocialPlatforms
{
}
