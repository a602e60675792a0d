// Stand-in for the JSONObject reader that the game's loaders use: a tree of JSON values read
// through getters. The text is parsed by Newtonsoft.Json and handed on as JSONObject nodes.
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class JSONObject
{
	public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

	public Type type = Type.NULL;
	/// <summary>The members of an object, or the elements of an array, in their order.</summary>
	public List<JSONObject> list = new List<JSONObject>();
	/// <summary>The names of an object's members, parallel to list.</summary>
	public List<string> keys = new List<string>();
	public string str;
	public double n;
	public bool b;

	/// <summary>The number's value as a float.</summary>
	public float f
	{
		get { return (float)n; }
	}

	/// <summary>The number's value as a long; whole numbers keep every digit.</summary>
	public long l;

	public JSONObject()
	{
	}

	/// <summary>
	/// Parses the text. Malformed text throws, as the loaders expect good data.
	/// </summary>
	public JSONObject(string json)
	{
		JsonTextReader reader = new JsonTextReader(new System.IO.StringReader(json));
		reader.FloatParseHandling = FloatParseHandling.Double;
		reader.DateParseHandling = DateParseHandling.None;
		Fill(JToken.Load(reader));
	}

	private JSONObject(JToken token)
	{
		Fill(token);
	}

	private void Fill(JToken token)
	{
		switch (token.Type)
		{
		case JTokenType.Object:
			type = Type.OBJECT;
			foreach (JProperty property in ((JObject)token).Properties())
			{
				keys.Add(property.Name);
				list.Add(new JSONObject(property.Value));
			}
			break;
		case JTokenType.Array:
			type = Type.ARRAY;
			foreach (JToken element in (JArray)token)
			{
				list.Add(new JSONObject(element));
			}
			break;
		case JTokenType.Integer:
		case JTokenType.Float:
			type = Type.NUMBER;
			n = token.Value<double>();
			l = token.Type == JTokenType.Integer ? token.Value<long>() : (long)n;
			str = Convert.ToString(((JValue)token).Value, CultureInfo.InvariantCulture);
			break;
		case JTokenType.Boolean:
			type = Type.BOOL;
			b = token.Value<bool>();
			str = b ? "true" : "false";
			break;
		case JTokenType.Null:
		case JTokenType.Undefined:
			type = Type.NULL;
			break;
		default:
			type = Type.STRING;
			str = token.Value<string>();
			break;
		}
	}

	public bool hasObject(string name)
	{
		return keys.Contains(name);
	}

	/// <summary>The member of that name, or null when there is none.</summary>
	public JSONObject getObject(string name)
	{
		int index = keys.IndexOf(name);
		return index < 0 ? null : list[index];
	}

	/// <summary>The element at that index of an array (or the index-th member of an object).</summary>
	public JSONObject getIndex(int index)
	{
		return list[index];
	}

	/// <summary>The member's text; a number or bool gives its text too; null when absent.</summary>
	public string getString(string name)
	{
		JSONObject value = getObject(name);
		return value == null ? null : value.str;
	}

	/// <summary>The member's number; a numeric string is read too; 0 when absent.</summary>
	private double getDouble(string name)
	{
		JSONObject value = getObject(name);
		if (value == null)
		{
			return 0;
		}
		if (value.type == Type.STRING)
		{
			double parsed;
			double.TryParse(value.str, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed);
			return parsed;
		}
		if (value.type == Type.BOOL)
		{
			return value.b ? 1 : 0;
		}
		return value.n;
	}

	public float getFloat(string name)
	{
		return (float)getDouble(name);
	}

	public int getInteger(string name)
	{
		return (int)getDouble(name);
	}

	/// <summary>The member's truth: a bool, the text "true", or a non-zero number; false when absent.</summary>
	public bool getBoolean(string name)
	{
		JSONObject value = getObject(name);
		if (value == null)
		{
			return false;
		}
		if (value.type == Type.BOOL)
		{
			return value.b;
		}
		if (value.type == Type.STRING)
		{
			return string.Equals(value.str, "true", StringComparison.OrdinalIgnoreCase);
		}
		return value.n != 0;
	}
}
