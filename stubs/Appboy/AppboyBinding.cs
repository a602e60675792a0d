// Stand-in for the Appboy marketing SDK binding: no service is reached; the user, its attributes,
// the custom events and the purchases it is given are recorded for the host to read.
using System.Collections.Generic;

namespace Appboy
{
	public class AppboyEvent
	{
		public string Name;
		public Dictionary<string, object> Properties;
	}

	public class AppboyPurchase
	{
		public string ProductId;
		public string Currency;
		public decimal Price;
		public int Quantity;
		public Dictionary<string, object> Properties;
	}

	public static class AppboyBinding
	{
		private static readonly List<AppboyEvent> s_events = new List<AppboyEvent>();
		private static readonly List<AppboyPurchase> s_purchases = new List<AppboyPurchase>();
		private static readonly Dictionary<string, object> s_attributes = new Dictionary<string, object>();

		public static string UserId { get; private set; }
		public static string UserEmail { get; private set; }
		public static IList<AppboyEvent> Events { get { return s_events; } }
		public static IList<AppboyPurchase> Purchases { get { return s_purchases; } }
		public static IDictionary<string, object> UserAttributes { get { return s_attributes; } }

		/// <summary>A new user starts with no attributes of the last one.</summary>
		public static void ChangeUser(string userId)
		{
			if (UserId != userId)
			{
				s_attributes.Clear();
				UserEmail = null;
			}
			UserId = userId;
		}

		public static void SetUserEmail(string email) { UserEmail = email; }
		public static void SetCustomUserAttribute(string key, bool value) { s_attributes[key] = value; }
		public static void SetCustomUserAttribute(string key, int value) { s_attributes[key] = value; }
		public static void SetCustomUserAttribute(string key, float value) { s_attributes[key] = value; }
		public static void SetCustomUserAttribute(string key, string value) { s_attributes[key] = value; }
		public static void SetCustomUserAttributeToSecondsFromEpoch(string key, long secondsFromEpoch) { s_attributes[key] = secondsFromEpoch; }

		public static void LogCustomEvent(string eventName, Dictionary<string, object> properties)
		{
			s_events.Add(new AppboyEvent { Name = eventName, Properties = properties == null ? null : new Dictionary<string, object>(properties) });
		}

		public static void LogPurchase(string productId, string currencyCode, decimal price, int quantity, Dictionary<string, object> properties)
		{
			s_purchases.Add(new AppboyPurchase { ProductId = productId, Currency = currencyCode, Price = price, Quantity = quantity, Properties = properties == null ? null : new Dictionary<string, object>(properties) });
		}

		public static void Reset()
		{
			s_events.Clear();
			s_purchases.Clear();
			s_attributes.Clear();
			UserId = null;
			UserEmail = null;
		}
	}
}
