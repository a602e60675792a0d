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
		/// <summary>The offers running for this player; null when none.</summary>
		public Spin2WinOffer Spin2Win;
		public SneakPeekOffer SneakPeek;
		public HotOffer HotOffer;
	}

	public class CreditAward
	{
		/// <summary>A plain award, listed for the player to redeem; an event's prize is redeemed by the event's answer.</summary>
		public const string CREDIT_AWARD = "credit_award";
		public const string SPIN2WIN = "spin2win";
		public const string TOURNAMENT = "tournament";

		public string Type = CREDIT_AWARD;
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
		public long At;
	}

	/// <summary>One game of the casino's list.</summary>
	public class Game
	{
		public string ShortName;
		public string NiceName;
		public string Category;
		public int LevelUnlocked;
		public bool Premium;
		/// <summary>The family bundles the game loads besides the folders named for it.</summary>
		public string[] Bundles = new string[0];
		/// <summary>The videos the game plays, by name: each downloaded beside its bundles as name.ogv.</summary>
		public string[] Videos = new string[0];
	}

	/// <summary>One credit package of the store.</summary>
	public class Package
	{
		public string Id;
		public long Credits;
		public long Bonus;
		public int PriceCents;
	}

	/// <summary>One spin-to-win challenge: spin a number of times on its games, at least the qualifying bet, before it ends.</summary>
	public class Spin2WinEvent
	{
		public string Name;
		public string[] Games;
		public long Spins;
		public long? QualifyingBet;
		public long Award;
		public long DurationMs;
		/// <summary>Spins on all the games count together; otherwise one game must reach the count.</summary>
		public bool SpinSum;
		/// <summary>The players it is for: a range of levels (none: any), linked club card or not.</summary>
		public int? MinLevel;
		public int? MaxLevel;
		public bool RequiresLinking;
	}

	/// <summary>A player's spin-to-win: one challenge, or a chain played one after the other.</summary>
	public class Spin2WinOffer
	{
		public Spin2WinEvent[] Stages;
		public int Stage;
		public long StartedAt;
		public long[] Counts;
		/// <summary>The modal the next answer asks the client to show (start, congrats, expired), sent once.</summary>
		public string Modal;
		public bool Finished;
		public CreditAward Prize;

		public Spin2WinEvent Current { get { return Stages[Stage]; } }
		public long ExpiresAt { get { return StartedAt + Current.DurationMs; } }
	}

	/// <summary>A locked game opened for a while once the player has bet enough on the other games.</summary>
	public class SneakPeekOffer
	{
		public string Game;
		public long Threshold;
		public long StartedAt;
		public long OfferSeconds;
		public long UnlockSeconds;
		public long Progress;
		public long? UnlockedAt;
		public bool Shown;
	}

	/// <summary>A store package offered for a limited time.</summary>
	public class HotOffer
	{
		public Package Package;
		public long StartedAt;
		public long ExpiresAt;
	}
}
