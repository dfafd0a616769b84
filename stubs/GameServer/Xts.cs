// Part of the stand-in game server: the design tables of data/xts (WebServer.XtsFolder, the files the client
// downloads) as the server reads them. Each <Node> of a table is one row: column name -> text.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace StandIn
{
	public static class Xts
	{
		static readonly Dictionary<string, List<Dictionary<string, string>>> s_tables = new Dictionary<string, List<Dictionary<string, string>>>();

		// The rows of a table (file name without folder); none when the file is missing.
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
						foreach (XElement column in node.Elements()) row[column.Name.LocalName] = column.Value.Trim();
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
				if (row.Text(column) == value.ToString()) return row;
			}
			return null;
		}

		// A column as a number; 0 when the row lacks it.
		public static int Int(this Dictionary<string, string> row, string column)
		{
			return (int)Number(row, column);
		}

		// A row's number, or the fallback where the row or the column is missing.
		public static long Number(Dictionary<string, string> row, string column, long fallback = 0)
		{
			string v;
			long n;
			return row != null && row.TryGetValue(column, out v) && long.TryParse(v, out n) ? n : fallback;
		}

		public static string Text(this Dictionary<string, string> row, string column)
		{
			string text;
			return row.TryGetValue(column, out text) ? text : "";
		}

		// A value of New_RefShardConfig.xts by its ConfigName; fallback when the table lacks it.
		public static int Config(string name, int fallback)
		{
			Dictionary<string, string> row = Row("New_RefShardConfig.xts", "ConfigName", name);
			return row == null ? fallback : row.Int("Value");
		}
	}
}
