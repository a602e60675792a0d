// Stand-in for the Upsight analytics SDK bridge: no service is reached; the session, the user
// attributes and the custom events it is given are recorded for the host to read.
using System;
using System.Collections.Generic;

namespace Upsight
{
	public class UpsightEvent
	{
		public string Name;
		public Dictionary<string, object> Properties;
	}

	public static class UpsightBridge
	{
		private static readonly List<UpsightEvent> s_events = new List<UpsightEvent>();
		private static readonly Dictionary<string, object> s_attributes = new Dictionary<string, object>();
		private static string s_sid;

		public static bool IsInitialized { get; private set; }
		public static IList<UpsightEvent> Events { get { return s_events; } }
		public static IDictionary<string, object> UserAttributes { get { return s_attributes; } }

		/// <summary>Starts a session: a new session id.</summary>
		public static void init()
		{
			IsInitialized = true;
			s_sid = Guid.NewGuid().ToString("N");
		}

		/// <summary>The session id; null before init.</summary>
		public static string getSid()
		{
			return s_sid;
		}

		public static void recordCustomEvent(string eventName, Dictionary<string, object> properties)
		{
			s_events.Add(new UpsightEvent { Name = eventName, Properties = properties == null ? null : new Dictionary<string, object>(properties) });
		}

		public static void setUserAttributeBool(string key, bool value) { s_attributes[key] = value; }
		public static void setUserAttributeInt(string key, int value) { s_attributes[key] = value; }
		public static void setUserAttributeFloat(string key, float value) { s_attributes[key] = value; }
		public static void setUserAttributeString(string key, string value) { s_attributes[key] = value; }

		/// <summary>Forgets everything recorded, for a fresh run.</summary>
		public static void Reset()
		{
			s_events.Clear();
			s_attributes.Clear();
			s_sid = null;
			IsInitialized = false;
		}
	}
}
