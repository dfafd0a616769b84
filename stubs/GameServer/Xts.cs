// Stand-in game server: reads the design tables it shares with the client (data/xts, the web server's
// XtsFolder; plain XML, one <Node> element per row) into rows of child element name -> text.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace StandIn
{
	public static class Xts
	{
		public static List<Dictionary<string, string>> Rows(string file)
		{
			List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
			string path = Path.Combine(WebServer.XtsFolder, file);
			if (!File.Exists(path)) return rows;
			foreach (XElement node in XDocument.Load(path).Descendants("Node"))
			{
				Dictionary<string, string> row = new Dictionary<string, string>();
				foreach (XElement value in node.Elements()) row[value.Name.LocalName] = value.Value.Trim();
				rows.Add(row);
			}
			return rows;
		}

		public static int Int(Dictionary<string, string> row, string key)
		{
			string text;
			int value;
			return row.TryGetValue(key, out text) && int.TryParse(text, out value) ? value : 0;
		}

		// A value of New_RefShardConfig by its ConfigName; fallback when the table lacks it.
		public static long Config(string name, long fallback)
		{
			foreach (Dictionary<string, string> row in Rows("New_RefShardConfig.xts"))
			{
				long value;
				if (row.TryGetValue("ConfigName", out string key) && key == name && long.TryParse(row["Value"], out value)) return value;
			}
			return fallback;
		}
	}
}
