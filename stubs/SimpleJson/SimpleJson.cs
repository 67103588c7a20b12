// Stand-in for the SimpleJson library (SimpleJson.SimpleJson, JsonObject, JsonArray), written from
// its callers; System.Text.Json does the parsing and writing.
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace SimpleJson
{
	// A JSON object; a missing key throws, as the callers rely on. ToString() gives its JSON text.
	public class JsonObject : Dictionary<string, object>
	{
		public override string ToString()
		{
			return SimpleJson.Serialize(this);
		}
	}

	public class JsonArray : List<object>
	{
		public override string ToString()
		{
			return SimpleJson.Serialize(this);
		}
	}

	public static class SimpleJson
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		// Objects become JsonObject, arrays JsonArray, whole numbers long, other numbers double.
		public static object DeserializeObject(string json)
		{
			using (JsonDocument doc = JsonDocument.Parse(json))
			{
				return Convert(doc.RootElement);
			}
		}

		internal static string Serialize(object json)
		{
			return JsonSerializer.Serialize(json, options);
		}

		static object Convert(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					JsonObject obj = new JsonObject();
					foreach (JsonProperty p in e.EnumerateObject())
						obj[p.Name] = Convert(p.Value);
					return obj;
				case JsonValueKind.Array:
					JsonArray arr = new JsonArray();
					foreach (JsonElement item in e.EnumerateArray())
						arr.Add(Convert(item));
					return arr;
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.Number:
					long l;
					return e.TryGetInt64(out l) ? (object)l : e.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}
