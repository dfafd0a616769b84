// Stand-in for the game server's own copy of the design tables: it reads the plain .xts files the stand-in web
// server serves (WebServer.XtsFolder; one <Node> per row, values as child elements), for every area's handlers.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace StandIn
{
	public static class Xts
	{
		static readonly Dictionary<string, List<Dictionary<string, string>>> s_tables = new Dictionary<string, List<Dictionary<string, string>>>();

		// The rows of a table (file name without folder), each as element name -> text; none when the file is missing.
		public static List<Dictionary<string, string>> Rows(string file)
		{
			lock (s_tables)
			{
				List<Dictionary<string, string>> rows;
				if (s_tables.TryGetValue(file, out rows)) return rows;
				rows = new List<Dictionary<string, string>>();
				string path = Path.Combine(WebServer.XtsFolder, file);
				if (File.Exists(path))
				{
					foreach (XElement node in XDocument.Load(path).Root.Elements("Node"))
					{
						Dictionary<string, string> row = new Dictionary<string, string>();
						foreach (XElement value in node.Elements()) row[value.Name.LocalName] = value.Value.Trim();
						rows.Add(row);
					}
				}
				s_tables[file] = rows;
				return rows;
			}
		}

		// The first row whose column holds the value, or null.
		public static Dictionary<string, string> Row(string file, string column, object value)
		{
			foreach (Dictionary<string, string> row in Rows(file))
			{
				string v;
				if (row.TryGetValue(column, out v) && v == value.ToString()) return row;
			}
			return null;
		}

		// A row's number, or the fallback where the column is missing.
		public static long Number(Dictionary<string, string> row, string column, long fallback = 0)
		{
			string v;
			long n;
			return row != null && row.TryGetValue(column, out v) && long.TryParse(v, out n) ? n : fallback;
		}
	}
}
