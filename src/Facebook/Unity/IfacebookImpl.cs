using Facebook.MiniJSON;



namespace Facebook.Unity
{
}
