// Stand-in for MiniJSON, the small JSON reader/writer the game and its SDK plug-ins carry
// (MiniJSON, Facebook.MiniJSON, SponsorPay.MiniJSON). The parsing is handed to System.Text.Json.
// Deserialize gives Dictionary<string, object>, List<object>, long or double, bool, string or null
// (null for text that is not JSON); Serialize writes dictionaries, lists, numbers (bytes too), bools
// and strings; an enum or any other value is written as its name / ToString().
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace MiniJSON
{
	/// <summary>
	/// Deserialize copies the parsed JsonDocument into plain objects through the recursive ToObject
	/// before the document is disposed; Serialize feeds a UTF-8 writer with relaxed escaping
	/// through the recursive Write, whose case order matters: strings and dictionaries are matched
	/// before IEnumerable, which both are, and enums before the integer IConvertible case.
	/// </summary>
	public static class Json
	{
		public static object Deserialize(string json)
		{
			if (json == null)
			{
				return null;
			}
			try
			{
				using (JsonDocument document = JsonDocument.Parse(json))
				{
					return ToObject(document.RootElement);
				}
			}
			catch (JsonException)
			{
				return null;
			}
		}

		static object ToObject(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					Dictionary<string, object> dict = new Dictionary<string, object>();
					foreach (JsonProperty property in element.EnumerateObject())
					{
						dict[property.Name] = ToObject(property.Value);
					}
					return dict;
				case JsonValueKind.Array:
					List<object> list = new List<object>();
					foreach (JsonElement item in element.EnumerateArray())
					{
						list.Add(ToObject(item));
					}
					return list;
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.Number:
					long integer;
					if (element.TryGetInt64(out integer))
					{
						return integer;
					}
					return element.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}

		public static string Serialize(object obj)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
				{
					Write(writer, obj);
				}
				return Encoding.UTF8.GetString(stream.ToArray());
			}
		}

		static void Write(Utf8JsonWriter writer, object value)
		{
			switch (value)
			{
				case null:
					writer.WriteNullValue();
					break;
				case string text:
					writer.WriteStringValue(text);
					break;
				case bool flag:
					writer.WriteBooleanValue(flag);
					break;
				case IDictionary dict:
					writer.WriteStartObject();
					foreach (DictionaryEntry entry in dict)
					{
						writer.WritePropertyName(entry.Key.ToString());
						Write(writer, entry.Value);
					}
					writer.WriteEndObject();
					break;
				case IEnumerable list:
					writer.WriteStartArray();
					foreach (object item in list)
					{
						Write(writer, item);
					}
					writer.WriteEndArray();
					break;
				case float single:
					writer.WriteNumberValue(single);
					break;
				case double real:
					writer.WriteNumberValue(real);
					break;
				case decimal money:
					writer.WriteNumberValue(money);
					break;
				case ulong big:
					writer.WriteNumberValue(big);
					break;
				case Enum:
					writer.WriteStringValue(value.ToString());
					break;
				case IConvertible number when number.GetTypeCode() >= TypeCode.SByte && number.GetTypeCode() <= TypeCode.Int64:
					writer.WriteNumberValue(number.ToInt64(null));
					break;
				default:
					writer.WriteStringValue(value.ToString());
					break;
			}
		}
	}
}

namespace Facebook.MiniJSON
{
}

namespace SponsorPay.MiniJSON
{
}
