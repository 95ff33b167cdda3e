// Stand-in for Prime31's MiniJSON helper (Json.decode, JsonObject): parses for real through Newtonsoft.Json.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Prime31
{
	public class JsonObject : Dictionary<string, object>
	{
	}

	public static class Json
	{
		public static object decode(string json)
		{
			return Convert(JToken.Parse(json));
		}

		private static object Convert(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					var obj = new JsonObject();
					foreach (JProperty property in ((JObject)token).Properties())
					{
						obj[property.Name] = Convert(property.Value);
					}
					return obj;
				case JTokenType.Array:
					var list = new List<object>();
					foreach (JToken item in (JArray)token)
					{
						list.Add(Convert(item));
					}
					return list;
				default:
					// Date-like strings come back as DateTime here, while MiniJSON keeps them as
					// strings.
					return ((JValue)token).Value;
			}
		}
	}
}
