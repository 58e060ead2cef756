// Stand-in for the SimpleJson library: JsonObject (a string-keyed dictionary that prints as JSON) and its (de)serializer, parsed with System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace SimpleJson
{
	public class JsonObject : Dictionary<string, object>
	{
		public override string ToString()
		{
			return SimpleJson.SerializeObject(this);
		}
	}

	public static class SimpleJson
	{
		static readonly JsonSerializerOptions stringOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		// Objects become JsonObject, arrays List<object>, numbers long or double; bad JSON throws SerializationException.
		public static T DeserializeObject<T>(string json)
		{
			object value;
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(json))
					value = FromElement(doc.RootElement);
			}
			catch (JsonException e)
			{
				throw new SerializationException("Invalid JSON string", e);
			}
			// Only a plain cast to T is done here, while SimpleJson maps the parsed value onto T
			// through its serializer strategy, so asking for an ordinary class type throws
			// InvalidCastException in this stub.
			return (T)value;
		}

		public static string SerializeObject(object value)
		{
			StringBuilder sb = new StringBuilder();
			Write(sb, value);
			return sb.ToString();
		}

		static object FromElement(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					JsonObject obj = new JsonObject();
					foreach (JsonProperty p in e.EnumerateObject())
						obj[p.Name] = FromElement(p.Value);
					return obj;
				case JsonValueKind.Array:
					// Arrays come back as a plain List<object>, where SimpleJson builds its own
					// JsonArray, so a cast to JsonArray fails in this stub.
					List<object> list = new List<object>();
					foreach (JsonElement item in e.EnumerateArray())
						list.Add(FromElement(item));
					return list;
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

		static void Write(StringBuilder sb, object value)
		{
			if (value == null)
			{
				sb.Append("null");
			}
			else if (value is string)
			{
				sb.Append(JsonSerializer.Serialize((string)value, stringOptions));
			}
			else if (value is bool)
			{
				sb.Append((bool)value ? "true" : "false");
			}
			else if (value is IDictionary)
			{
				sb.Append('{');
				bool first = true;
				foreach (DictionaryEntry entry in (IDictionary)value)
				{
					if (!first)
						sb.Append(',');
					first = false;
					Write(sb, Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
					sb.Append(':');
					Write(sb, entry.Value);
				}
				sb.Append('}');
			}
			else if (value is IEnumerable)
			{
				sb.Append('[');
				bool first = true;
				foreach (object item in (IEnumerable)value)
				{
					if (!first)
						sb.Append(',');
					first = false;
					Write(sb, item);
				}
				sb.Append(']');
			}
			else if (IsNumber(value))
			{
				double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
				if (double.IsFinite(d))
					sb.Append(((IFormattable)value).ToString(null, CultureInfo.InvariantCulture));
				else
					Write(sb, value.ToString());
			}
			else
			{
				// Anything else (enums, obscured values...) is written as its text.
				Write(sb, value.ToString());
			}
		}

		static bool IsNumber(object value)
		{
			return value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
				|| value is long || value is ulong || value is float || value is double || value is decimal;
		}
	}
}
