// dotnet run --project host [frames]: starts the game and runs that many frames (default: until it quits).
using System.IO;

static class Program
{
	static int Main(string[] args)
	{
		int frames = args.Length > 0 ? int.Parse(args[0]) : int.MaxValue;
		string prefs = UnityEngine.PlayerPrefs.Folder;
		StandIn.WebServer.DataFolder = StandIn.WebServer.DataFolder ?? Path.Combine(prefs, "server");
		GameHost host = new GameHost();
		host.Start(prefs);
		host.Run(frames);
		host.Stop();
		return 0;
	}
}
