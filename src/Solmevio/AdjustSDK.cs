using System.Collections.Generic;
using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// The campaign events for the attribution service, each under the token the casino info gives
	/// for this platform. Events tracked before InitTokens have no token and are dropped. The
	/// attribution service itself is not part of this build: the tracked events are kept here.
	/// </summary>
	public static class AdjustSDK
	{
		public class TrackedEvent
		{
			public string token;
			public double revenue;
			public string currency;
			public string transactionId;
		}

		private static ApiCasinoAdjustTokenData tokens;
		private static readonly List<TrackedEvent> trackedEvents = new List<TrackedEvent>();

		public static IList<TrackedEvent> TrackedEvents
		{
			get { return trackedEvents.AsReadOnly(); }
		}

		public static void InitTokens()
		{
			ApiCasinoAdjustTokenPlatformData platformTokens = CasinoInfo.AdjustTokens;
			if (platformTokens == null)
			{
				tokens = null;
				return;
			}
			tokens = Application.platform == RuntimePlatform.IPhonePlayer ? platformTokens.iosToken : platformTokens.androidToken;
		}

		public static void P4FStartEvent()
		{
			Track(tokens == null ? null : tokens.p4fStartEvent, 0, null, null);
		}

		public static void P4FRegisterEvent()
		{
			Track(tokens == null ? null : tokens.p4fRegisterEvent, 0, null, null);
		}

		/// <summary>
		/// The price comes in cents, as the store lists it.
		/// </summary>
		public static void IAPEvent(int priceCents, string currency, string transactionId)
		{
			Track(tokens == null ? null : tokens.iapEvent, priceCents / 100.0, currency, transactionId);
		}

		private static void Track(string token, double revenue, string currency, string transactionId)
		{
			if (string.IsNullOrEmpty(token))
			{
				return;
			}
			trackedEvents.Add(new TrackedEvent { token = token, revenue = revenue, currency = currency, transactionId = transactionId });
			Debug.Log("Adjust event " + token + (currency != null ? " " + revenue + " " + currency : string.Empty));
		}
	}
}
