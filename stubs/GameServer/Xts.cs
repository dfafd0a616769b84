// Part of the stand-in game server: the design tables of data/xts (WebServer.XtsFolder, the files the client
// downloads; plain XML, their cipher's stand-in passes them through) as the server reads them: each <Node> of a
// table is one row, child element name -> text.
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
			foreach (XElement node in XDocument.Load(path).Root.Elements("Node"))
			{
				Dictionary<string, string> row = new Dictionary<string, string>();
				foreach (XElement value in node.Elements()) row[value.Name.LocalName] = value.Value.Trim();
				rows.Add(row);
			}
			return rows;
		}
	}
}
