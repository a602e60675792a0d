// Stand-in for the casino's game server: the offers it runs for a player (spin-to-win challenges,
// sneak peeks of a locked game, hot offers). The host starts one for an account, as the casino's
// staff would; each answer then computes the offer's state from the account's spins and the clock.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CasinoServer
{
	public partial class CasinoHost
	{
		/// <summary>
		/// Starts a spin-to-win for the player: one challenge, or several played as a chain. A
		/// player the first challenge is not for (level, club card) gets none.
		/// </summary>
		public bool StartSpin2Win(Account account, params Spin2WinEvent[] stages)
		{
			lock (m_lock)
			{
				Spin2WinEvent first = stages[0];
				if (account.Level < (first.MinLevel ?? 1) || account.Level > (first.MaxLevel ?? int.MaxValue) || (first.RequiresLinking && string.IsNullOrEmpty(account.LoyaltyId)))
				{
					return false;
				}
				account.Spin2Win = new Spin2WinOffer { Stages = stages };
				BeginStage(account.Spin2Win, 0);
				return true;
			}
		}

		/// <summary>Offers the locked game for unlockSeconds once threshold credits are bet on the other games within offerSeconds.</summary>
		public void StartSneakPeek(Account account, string game, long threshold, long offerSeconds, long unlockSeconds)
		{
			lock (m_lock)
			{
				account.SneakPeek = new SneakPeekOffer { Game = game, Threshold = threshold, StartedAt = Clock(), OfferSeconds = offerSeconds, UnlockSeconds = unlockSeconds };
			}
		}

		/// <summary>Offers the package to the player for the time given.</summary>
		public void StartHotOffer(Account account, Package package, long durationMs)
		{
			lock (m_lock)
			{
				long now = Clock();
				account.HotOffer = new HotOffer { Package = package, StartedAt = now, ExpiresAt = now + durationMs };
			}
		}

		private void BeginStage(Spin2WinOffer offer, int stage)
		{
			offer.Stage = stage;
			offer.StartedAt = Clock();
			offer.Counts = new long[offer.Current.Games.Length];
			offer.Modal = "start";
			offer.Finished = false;
			offer.Prize = null;
		}

		/// <summary>
		/// A spin counts for a spin-to-win on one of its games at the qualifying bet or more, and
		/// toward a sneak peek when bet on another game than the locked one. A special award (no
		/// bet) counts for neither.
		/// </summary>
		private void CountSpinForOffers(Account account, string game, long bet)
		{
			long now = Clock();
			Spin2WinOffer offer = account.Spin2Win;
			if (bet > 0 && offer != null && !offer.Finished && now < offer.ExpiresAt && bet >= (offer.Current.QualifyingBet ?? 0))
			{
				int index = Array.IndexOf(offer.Current.Games, game);
				if (index >= 0)
				{
					offer.Counts[index]++;
					if ((offer.Current.SpinSum ? offer.Counts.Sum() : offer.Counts[index]) >= offer.Current.Spins)
					{
						offer.Finished = true;
						offer.Modal = "congrats";
						offer.Prize = new CreditAward { Type = CreditAward.SPIN2WIN, Id = "award-" + m_nextAwardId++, Amount = offer.Current.Award, Message = "You completed " + offer.Current.Name + "!" };
						account.PendingAwards.Add(offer.Prize);
					}
				}
			}

			SneakPeekOffer peek = account.SneakPeek;
			if (bet > 0 && peek != null && peek.UnlockedAt == null && game != peek.Game && now < peek.StartedAt + peek.OfferSeconds * 1000)
			{
				peek.Progress += bet;
				if (peek.Progress >= peek.Threshold)
				{
					peek.UnlockedAt = now;
				}
			}
		}

		/// <summary>
		/// The player's spin-to-win as this answer gives it. A modal is asked for once; after the
		/// congratulations (with its prize to redeem) or the expiry, a chain goes on to its next
		/// challenge and a single one ends.
		/// </summary>
		private JToken Spin2WinData(Account account)
		{
			Spin2WinOffer offer = account.Spin2Win;
			if (offer == null)
			{
				return JValue.CreateNull();
			}
			long now = Clock();
			if (!offer.Finished && now >= offer.ExpiresAt)
			{
				offer.Finished = true;
				offer.Modal = "expired";
			}
			Spin2WinEvent current = offer.Current;
			var games = new JArray();
			for (int i = 0; i < current.Games.Length; i++)
			{
				Game game = Games.FirstOrDefault(g => g.ShortName == current.Games[i]);
				games.Add(new JObject
				{
					["group"] = game == null ? null : game.Category,
					["display_name"] = game == null ? current.Games[i] : game.NiceName,
					["name"] = current.Games[i],
					["spins"] = offer.Counts[i],
				});
			}
			var data = new JObject
			{
				["name"] = current.Name,
				["modal"] = offer.Modal,
				["expires"] = offer.ExpiresAt,
				["start_ts"] = offer.StartedAt / 1000,
				["end_ts"] = offer.ExpiresAt / 1000,
				["qb_value"] = current.QualifyingBet,
				["credits_award"] = current.Award,
				["spin_sum"] = current.SpinSum,
				["total_spins_threshold"] = current.Spins,
				["game_spin_counter"] = new JArray(offer.Counts),
				["games"] = games,
				// The players the challenge is for, which the client reports with its start.
				["upsight_data"] = new JObject { ["req_min_level"] = current.MinLevel, ["req_max_level"] = current.MaxLevel, ["req_linking"] = current.RequiresLinking },
			};
			if (offer.Stages.Length > 1)
			{
				data["chained"] = new JObject
				{
					["previous_game"] = offer.Stage > 0 ? offer.Stages[offer.Stage - 1].Games[0] : null,
					["next_game"] = offer.Stage + 1 < offer.Stages.Length ? offer.Stages[offer.Stage + 1].Games[0] : null,
					["total_spin2wins"] = offer.Stages.Length,
					["current_spin2win_number"] = offer.Stage + 1,
				};
			}
			if (offer.Prize != null)
			{
				data["award"] = new JObject { ["amount"] = offer.Prize.Amount, ["message"] = offer.Prize.Message, ["award_type"] = offer.Prize.Type, ["award_id"] = offer.Prize.Id };
			}

			if (offer.Modal == "congrats" && offer.Stage + 1 < offer.Stages.Length)
			{
				BeginStage(offer, offer.Stage + 1);
			}
			else if (offer.Finished)
			{
				account.Spin2Win = null;
			}
			else
			{
				offer.Modal = null;
			}
			return data;
		}

		/// <summary>
		/// The player's sneak peek: active while offered or unlocked (shown to the player the first
		/// time), a failure once when the offer ran out before the unlock, nothing after.
		/// </summary>
		private JToken SneakPeekData(Account account)
		{
			SneakPeekOffer peek = account.SneakPeek;
			if (peek == null)
			{
				return JValue.CreateNull();
			}
			long now = Clock();
			long offerExpires = peek.StartedAt + peek.OfferSeconds * 1000;
			long? unlockExpires = peek.UnlockedAt + peek.UnlockSeconds * 1000;
			Game game = Games.FirstOrDefault(g => g.ShortName == peek.Game);
			var data = new JObject
			{
				["time_offer_started"] = peek.StartedAt,
				["time_unlock_started"] = peek.UnlockedAt,
				["reason"] = "locked_game",
				["threshold"] = peek.Threshold,
				["game_group"] = game == null ? null : game.Category,
				["game"] = peek.Game,
				["unlock_expires"] = unlockExpires,
				["unlock_duration"] = peek.UnlockSeconds,
				["offer_expires"] = offerExpires,
				["offer_duration"] = peek.OfferSeconds,
				["nice_game_name"] = game == null ? peek.Game : game.NiceName,
				["show_user"] = !peek.Shown,
				["progress_percentage"] = Math.Min(100.0, peek.Progress * 100.0 / Math.Max(peek.Threshold, 1)),
			};
			if (peek.UnlockedAt == null && now >= offerExpires)
			{
				account.SneakPeek = null;
				data["show_user"] = false;
				return new JObject { ["failure"] = data };
			}
			if (unlockExpires.HasValue && now >= unlockExpires.Value)
			{
				account.SneakPeek = null;
				return new JObject();
			}
			peek.Shown = true;
			return new JObject { ["active"] = data };
		}

		private bool SneakPeekUnlocks(Account account, string game)
		{
			SneakPeekOffer peek = account.SneakPeek;
			return peek != null && peek.Game == game && peek.UnlockedAt.HasValue && Clock() < peek.UnlockedAt.Value + peek.UnlockSeconds * 1000;
		}

		/// <summary>The hot offer while it runs; an empty object ends it on the client.</summary>
		private JObject HotOfferData(Account account)
		{
			HotOffer offer = account.HotOffer;
			long now = Clock();
			if (offer == null || now >= offer.ExpiresAt)
			{
				account.HotOffer = null;
				return new JObject();
			}
			return new JObject
			{
				["expires"] = offer.ExpiresAt,
				["start_time"] = offer.StartedAt,
				["current_time"] = now,
				["iap_identifier"] = offer.Package.Id,
				["price"] = (offer.Package.PriceCents / 100.0).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
				["credits"] = offer.Package.Credits + offer.Package.Bonus,
			};
		}

		private Package HotOfferPackage(Account account, string productId)
		{
			HotOffer offer = account.HotOffer;
			return offer != null && offer.Package.Id == productId && Clock() < offer.ExpiresAt ? offer.Package : null;
		}
	}
}
