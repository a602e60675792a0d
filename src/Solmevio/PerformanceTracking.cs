/*
 * Keeps an in-memory trail of app events and times named transactions in real time. TrackEvent
 * adds a breadcrumb and writes a Unity log line. TransactionBegin stores a start time under a
 * name, TransactionSetValue attaches a number to it, and End, Fail or Cancel remove the
 * transaction and report its elapsed milliseconds through TrackEvent. The breadcrumbs, open
 * transactions and user metadata are static, so every caller shares them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// Breadcrumbs and timed transactions for the app's performance log. Each event and each
	/// transaction's end is written to the log and kept in a bounded breadcrumb list.
	/// </summary>
	public static class PerformanceTracking
	{
		public const string CasinoIdentTransaction = "CasinoIdent";
		public const string CasinoUserTransaction = "CasinoUser";
		public const string CasinoGamesTransaction = "CasinoGames";
		public const string CasinoStoreTransaction = "CasinoStore";
		public const string CasinoLoyaltyLinkTransaction = "CasinoLoyaltyLink";
		public const string CollectBonusTransaction = "CollectBonus";
		public const string SpinApiTransaction = "SpinApi";
		public const string SpinInGameTransaction = "SpinInGame";
		public const string RateUsRewardTransaction = "RateUsReward";
		public const string ApplyPromoTransaction = "ApplyPromo";
		public const string LoginTransaction = "Login";
		public const string RegistrationTransaction = "Registration";
		public const string AuthTransaction = "Auth";
		public const string McLoyaltyCallTransaction = "McLoyaltyCall";
		public const string LoyaltyLinkTransaction = "LoyaltyLink";
		public const string LoyaltyDataTransaction = "LoyaltyData";
		public const string GetBetDataTransaction = "GetBetData";
		public const string GetCreditAwardsTransaction = "GetCreditAwards";
		public const string RedeemCreditAwardsTransaction = "RedeemCreditAwards";
		public const string GetTournamentDataTransaction = "GetTournamentData";
		public const string GameLoadTransaction = "GameLoad";
		public const string FetchProductsTransaction = "FetchProducts";
		public const string VerifyReceiptTransaction = "VerifyReceipt";
		public const string IAPTransaction = "IAP";
		public const string InitPurchasingManagerTransaction = "InitPurchasingManager";

		/// <summary>
		/// Cap on the breadcrumb list. Once an add pushes the count past it, the oldest entry is
		/// dropped.
		/// </summary>
		private const int MAX_BREADCRUMBS = 200;

		private class Transaction
		{
			/// <summary>
			/// Holds Time.realtimeSinceStartup at begin, in seconds. That clock keeps running while
			/// timeScale is zero, so a paused game still counts toward the elapsed time.
			/// </summary>
			public float startTime;
			/// <summary>
			/// Zero counts as no value set, and the closing line then leaves the value out.
			/// </summary>
			public long value;
		}

		private static readonly Dictionary<string, Transaction> openTransactions = new Dictionary<string, Transaction>();
		private static readonly List<string> breadcrumbs = new List<string>();
		private static readonly Dictionary<string, string> userMetadata = new Dictionary<string, string>();

		public static string Username { get; private set; }

		public static IList<string> Breadcrumbs
		{
			// A read-only wrapper over the live list, so later breadcrumbs show up through it.
			get { return breadcrumbs.AsReadOnly(); }
		}

		public static void TrackEvent(string eventName)
		{
			AddBreadcrumb(eventName);
			Debug.Log("[Perf] " + eventName);
		}

		/// <summary>
		/// Starting a transaction that is already open restarts its clock.
		/// </summary>
		public static void TransactionBegin(string name)
		{
			// Replacing the entry also discards any value set on the previous transaction of that
			// name.
			openTransactions[name] = new Transaction { startTime = Time.realtimeSinceStartup };
			AddBreadcrumb("Begin " + name);
		}

		public static void TransactionSetValue(string name, long value)
		{
			Transaction transaction;
			// A value sent for a name with no open transaction is ignored.
			if (openTransactions.TryGetValue(name, out transaction))
			{
				transaction.value = value;
			}
		}

		public static void TransactionEnd(string name)
		{
			CloseTransaction(name, "ended");
		}

		public static void TransactionFail(string name)
		{
			CloseTransaction(name, "failed");
		}

		public static void TransactionCancel(string name)
		{
			CloseTransaction(name, "cancelled");
		}

		public static void HandledException(Exception exception)
		{
			// Recorded, not logged: the log handler hands every log line here, so logging would loop.
			AddBreadcrumb("Exception " + exception.GetType().Name + ": " + exception.Message);
		}

		public static void SetUsername(string username)
		{
			Username = username;
		}

		/// <summary>
		/// Keys and values pair up by index.
		/// </summary>
		public static void SetUserMetadata(List<string> keys, List<string> values)
		{
			// Pairing stops at the shorter list, so extra keys or values are ignored. A repeated
			// key keeps the last value given for it.
			for (int i = 0; i < keys.Count && i < values.Count; i++)
			{
				userMetadata[keys[i]] = values[i];
			}
		}

		public static string GetUserMetadata(string key)
		{
			string value;
			// A key that was never set gives null.
			return userMetadata.TryGetValue(key, out value) ? value : null;
		}

		private static void CloseTransaction(string name, string outcome)
		{
			Transaction transaction;
			// Closing a name that was never begun, or was already closed, does nothing and logs
			// nothing.
			if (!openTransactions.TryGetValue(name, out transaction))
			{
				return;
			}
			openTransactions.Remove(name);
			// Example: a transaction begun at 2.5 s and closed at 2.8734 s gives 373.4 ms, which
			// the {2:0} format prints as 373ms.
			float elapsedMs = (Time.realtimeSinceStartup - transaction.startTime) * 1000f;
			// Example line: "Transaction GameLoad ended after 373ms value 42". The value suffix is
			// left out when the value is 0.
			TrackEvent(string.Format("Transaction {0} {1} after {2:0}ms{3}", name, outcome, elapsedMs,
				transaction.value != 0 ? " value " + transaction.value : string.Empty));
		}

		private static void AddBreadcrumb(string text)
		{
			breadcrumbs.Add(text);
			// The list grows by one at a time, so removing a single entry keeps it at the cap.
			// RemoveAt(0) shifts every remaining entry down.
			if (breadcrumbs.Count > MAX_BREADCRUMBS)
			{
				breadcrumbs.RemoveAt(0);
			}
		}
	}
}
