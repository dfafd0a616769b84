namespace BraveRix
{
}
