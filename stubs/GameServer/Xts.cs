// Part of the stand-in game server: the design tables of data/xts (WebServer.XtsFolder, the files the client
// downloads) as the server reads them. Each <Node> of a table is one row: column name -> text.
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
			foreach (XElement node in XDocument.Load(Path.Combine(WebServer.XtsFolder, file)).Root.Elements("Node"))
			{
				Dictionary<string, string> row = new Dictionary<string, string>();
				foreach (XElement column in node.Elements()) row[column.Name.LocalName] = column.Value.Trim();
				rows.Add(row);
			}
			return rows;
		}

		// A column as a number; 0 when the row lacks it.
		public static int Int(this Dictionary<string, string> row, string column)
		{
			string text;
			int value;
			return row.TryGetValue(column, out text) && int.TryParse(text, out value) ? value : 0;
		}

		public static string Text(this Dictionary<string, string> row, string column)
		{
			string text;
			return row.TryGetValue(column, out text) ? text : "";
		}

		// A value of New_RefShardConfig.xts by its ConfigName; fallback when the table lacks it.
		public static int Config(string name, int fallback)
		{
			foreach (Dictionary<string, string> row in Rows("New_RefShardConfig.xts"))
			{
				if (row.Text("ConfigName") == name) return row.Int("Value");
			}
			return fallback;
		}
	}
}
