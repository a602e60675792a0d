// Stand-in for the casino's game server: one player account as the server keeps it.
using System.Collections.Generic;

namespace CasinoServer
{
	public class Account
	{
		public long UserId;
		public string Email;
		public string Password;
		public string Token;
		public long Credits;
		public long Experience;
		public int Level = 1;
		public long RegisteredAt;
		public long BonusReadyAt;
		public string LoyaltyId = string.Empty;
		public string LoyaltyState;
		public string GatewayToken;
		public long? LoyaltyLinkedAt;
		public int Purchases;
		public long PurchaseCents;
		public readonly HashSet<string> RedeemedPromos = new HashSet<string>();
		public readonly List<CreditAward> PendingAwards = new List<CreditAward>();
		public readonly List<Spin> Spins = new List<Spin>();
	}

	public class CreditAward
	{
		public string Id;
		public long Amount;
		public string Message;
	}

	public class Spin
	{
		public string Game;
		public long Bet;
		public long Win;
		public long CreditsAfter;
	}

	/// <summary>One game of the casino's list.</summary>
	public class Game
	{
		public string ShortName;
		public string NiceName;
		public string Category;
		public int LevelUnlocked;
		public bool Premium;
	}

	/// <summary>One credit package of the store.</summary>
	public class Package
	{
		public string Id;
		public long Credits;
		public long Bonus;
		public int PriceCents;
	}
}
