// Stand-in for the TinyXml library's namespace, which MissionManager names in a using; the reader the
// game uses (TinyXmlReader) is in src.
namespace TinyXml
{
}
