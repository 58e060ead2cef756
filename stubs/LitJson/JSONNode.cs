// Stand-in for the SimpleJSON-style JSON API the game keeps in namespace LitJson: JSON.Parse and the node types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace LitJson
{
	public static class JSON
	{
		// Null for empty or malformed text.
		public static JSONNode Parse(string text)
		{
			// Malformed text gives null here, past any depth and with trailing text rejected,
			// where SimpleJSON throws on some malformed input, such as unbalanced quotes or
			// brackets.
			return JSONParser.Parse(text);
		}
	}

	public class JSONNode
	{
		public virtual JSONNode this[int index]
		{
			get { return new JSONMissing(); }
		}

		public virtual JSONNode this[string key]
		{
			get { return new JSONMissing(); }
		}

		// A value's plain text ("" for objects and arrays).
		public virtual string Value
		{
			get { return string.Empty; }
		}

		public virtual int Count
		{
			get { return 0; }
		}

		public virtual void Add(string key, JSONNode item) { }

		public void Add(JSONNode item)
		{
			Add(null, item);
		}

		public double AsDouble
		{
			get
			{
				double v;
				return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0.0;
			}
		}

		public float AsFloat
		{
			get { return (float)AsDouble; }
		}

		public int AsInt
		{
			get
			{
				int v;
				return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : (int)AsDouble;
			}
		}

		public bool AsBool
		{
			get
			{
				bool v;
				return bool.TryParse(Value, out v) ? v : AsDouble != 0.0;
			}
		}

		public JSONArray AsArray
		{
			get { return this as JSONArray; }
		}

		public JSONClass AsObject
		{
			get { return this as JSONClass; }
		}

		// A value gives its plain text; an object or array gives its JSON.
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			WriteJson(sb);
			return sb.ToString();
		}

		internal virtual void WriteJson(StringBuilder sb)
		{
			sb.Append("null");
		}

		internal static void WriteString(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					default:
						if (c < ' ')
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						else
							sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}

		public static implicit operator JSONNode(string s)
		{
			return new JSONData(s);
		}

		public static implicit operator string(JSONNode node)
		{
			return node == null ? null : node.Value;
		}

		// A key or index that is not there gives a node that equals null.
		public static bool operator ==(JSONNode a, object b)
		{
			if (b == null)
				return (object)a == null || a is JSONMissing;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(JSONNode a, object b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return this == obj;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	// What a missing key or index gives: equals null, reads as "" / 0 / false.
	internal class JSONMissing : JSONNode
	{
		public override string ToString()
		{
			return string.Empty;
		}
	}

	public class JSONClass : JSONNode
	{
		readonly List<string> keys = new List<string>();
		readonly Dictionary<string, JSONNode> items = new Dictionary<string, JSONNode>();

		public override JSONNode this[string key]
		{
			get
			{
				JSONNode node;
				// A missing key gives a plain JSONMissing, and this stub's indexers have no
				// setters. In SimpleJSON the indexers can be assigned, and assigning to a missing
				// key's node adds that key to its parent.
				return key != null && items.TryGetValue(key, out node) ? node : new JSONMissing();
			}
		}

		// The value at a position, in the order the keys were added.
		public override JSONNode this[int index]
		{
			get { return index >= 0 && index < keys.Count ? items[keys[index]] : new JSONMissing(); }
		}

		public override int Count
		{
			get { return keys.Count; }
		}

		// Adding an existing key replaces its value; a null key gets a made-up one.
		public override void Add(string key, JSONNode item)
		{
			// Only a null key gets a made-up one, so an empty key "" is stored as it is.
			// SimpleJSON also gives an empty key a made-up one.
			if (key == null)
				key = Guid.NewGuid().ToString();
			if (!items.ContainsKey(key))
				keys.Add(key);
			items[key] = item;
		}

		public bool hasKey(string key)
		{
			return key != null && items.ContainsKey(key);
		}

		public string key(int index)
		{
			return keys[index];
		}

		internal override void WriteJson(StringBuilder sb)
		{
			sb.Append('{');
			for (int i = 0; i < keys.Count; i++)
			{
				if (i > 0)
					sb.Append(',');
				WriteString(sb, keys[i]);
				sb.Append(':');
				JSONParser.WriteChild(sb, items[keys[i]]);
			}
			sb.Append('}');
		}
	}

	public class JSONArray : JSONNode
	{
		readonly List<JSONNode> list = new List<JSONNode>();

		public override JSONNode this[int index]
		{
			get { return index >= 0 && index < list.Count ? list[index] : new JSONMissing(); }
		}

		public override int Count
		{
			get { return list.Count; }
		}

		// The key is ignored: the item goes at the end.
		public override void Add(string key, JSONNode item)
		{
			list.Add(item);
		}

		internal override void WriteJson(StringBuilder sb)
		{
			sb.Append('[');
			for (int i = 0; i < list.Count; i++)
			{
				if (i > 0)
					sb.Append(',');
				JSONParser.WriteChild(sb, list[i]);
			}
			sb.Append(']');
		}
	}

	// A string, number, bool or null value.
	public class JSONData : JSONNode
	{
		internal enum Kind { String, Number, Bool, Null }

		readonly string data;
		readonly Kind kind;

		public JSONData(string value)
		{
			data = value ?? string.Empty;
			kind = Kind.String;
		}

		public JSONData(int value)
		{
			data = value.ToString(CultureInfo.InvariantCulture);
			kind = Kind.Number;
		}

		public JSONData(float value)
		{
			data = value.ToString(CultureInfo.InvariantCulture);
			kind = Kind.Number;
		}

		public JSONData(bool value)
		{
			data = value ? "true" : "false";
			kind = Kind.Bool;
		}

		internal JSONData(string token, Kind kind)
		{
			data = token;
			this.kind = kind;
		}

		public override string Value
		{
			get { return data; }
		}

		/// <summary>
		/// The plain text is returned without quotes. SimpleJSON's ToString of a string value gives
		/// it quoted and escaped.
		/// </summary>
		public override string ToString()
		{
			return data;
		}

		internal override void WriteJson(StringBuilder sb)
		{
			if (kind == Kind.String)
				WriteString(sb, data);
			else if (kind == Kind.Number && !double.IsFinite(AsDouble))
				WriteString(sb, data);
			else
				sb.Append(kind == Kind.Null ? "null" : data);
		}
	}

	public class JSONString : JSONData
	{
		public JSONString(string value) : base(value) { }
	}

	internal static class JSONParser
	{
		internal static void WriteChild(StringBuilder sb, JSONNode node)
		{
			if ((object)node == null)
				sb.Append("null");
			else
				node.WriteJson(sb);
		}

		internal static JSONNode Parse(string text)
		{
			if (string.IsNullOrEmpty(text))
				return null;
			int pos = 0;
			try
			{
				JSONNode node = ParseValue(text, ref pos);
				SkipSpace(text, ref pos);
				return pos == text.Length ? node : null;
			}
			catch (FormatException)
			{
				return null;
			}
		}

		static void SkipSpace(string s, ref int pos)
		{
			while (pos < s.Length && char.IsWhiteSpace(s[pos]))
				pos++;
		}

		static char Peek(string s, int pos)
		{
			if (pos >= s.Length)
				throw new FormatException("unexpected end of JSON");
			return s[pos];
		}

		static void Expect(string s, ref int pos, char c)
		{
			SkipSpace(s, ref pos);
			if (Peek(s, pos) != c)
				throw new FormatException("expected '" + c + "' at " + pos);
			pos++;
		}

		static JSONNode ParseValue(string s, ref int pos)
		{
			SkipSpace(s, ref pos);
			char c = Peek(s, pos);
			if (c == '{')
			{
				JSONClass obj = new JSONClass();
				pos++;
				SkipSpace(s, ref pos);
				if (Peek(s, pos) == '}')
				{
					pos++;
					return obj;
				}
				while (true)
				{
					SkipSpace(s, ref pos);
					if (Peek(s, pos) != '"')
						throw new FormatException("expected a key at " + pos);
					string key = ParseString(s, ref pos);
					Expect(s, ref pos, ':');
					obj.Add(key, ParseValue(s, ref pos));
					SkipSpace(s, ref pos);
					if (Peek(s, pos) == ',')
					{
						pos++;
						continue;
					}
					Expect(s, ref pos, '}');
					return obj;
				}
			}
			if (c == '[')
			{
				JSONArray arr = new JSONArray();
				pos++;
				SkipSpace(s, ref pos);
				if (Peek(s, pos) == ']')
				{
					pos++;
					return arr;
				}
				while (true)
				{
					arr.Add(ParseValue(s, ref pos));
					SkipSpace(s, ref pos);
					if (Peek(s, pos) == ',')
					{
						pos++;
						continue;
					}
					Expect(s, ref pos, ']');
					return arr;
				}
			}
			if (c == '"')
				return new JSONData(ParseString(s, ref pos));
			int start = pos;
			while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '-' || s[pos] == '+' || s[pos] == '.'))
				pos++;
			string token = s.Substring(start, pos - start);
			double number;
			if (token == "true" || token == "false")
				return new JSONData(token, JSONData.Kind.Bool);
			if (token == "null")
				return new JSONData(string.Empty, JSONData.Kind.Null);
			if (token.Length > 0 && double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				return new JSONData(token, JSONData.Kind.Number);
			throw new FormatException("unexpected '" + token + "' at " + start);
		}

		static string ParseString(string s, ref int pos)
		{
			StringBuilder sb = new StringBuilder();
			pos++;
			while (true)
			{
				char c = Peek(s, pos++);
				if (c == '"')
					return sb.ToString();
				if (c != '\\')
				{
					sb.Append(c);
					continue;
				}
				char e = Peek(s, pos++);
				switch (e)
				{
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'u':
						if (pos + 4 > s.Length)
							throw new FormatException("bad \\u escape at " + pos);
						sb.Append((char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
						pos += 4;
						break;
					default: sb.Append(e); break;
				}
			}
		}
	}
}
