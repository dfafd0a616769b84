// Stand-in for the networking library: its Nettention.Serializer namespace, which generated code names in a
// using directive and nothing more.
namespace Nettention.Serializer
{
}
