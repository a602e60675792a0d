// Stand-in for the casino's game server: a small HTTP service on 127.0.0.1 that keeps the player
// accounts and answers the endpoints the client calls, each answer computed from the request and
// the account it names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CasinoServer
{
	public partial class CasinoHost : IDisposable
	{
		public const long START_CREDITS = 100000;
		public const long BONUS_PERIOD_MS = 3 * 60 * 60 * 1000;
		public const long ACCOUNT_LINKING_CREDITS = 10000;
		public const long WELCOME_AWARD = 10000;
		public const int COMPLETED_RATING_CREDITS = 5000;
		public const int DECLINED_RATING_CREDITS = 1000;
		private const string SIGNING_KEY = "secret_key";
		public const long TOURNAMENT_MS = 60 * 60 * 1000;
		public const long TOURNAMENT_MIN_BET = 10;
		private static readonly long[] BET_STEPS = { 10, 25, 50, 75, 100, 250, 500, 1000, 2500, 5000 };

		private readonly HttpListener m_listener = new HttpListener();
		private readonly object m_lock = new object();
		private readonly Dictionary<long, Account> m_accounts = new Dictionary<long, Account>();
		private readonly Dictionary<string, Account> m_byToken = new Dictionary<string, Account>();
		private long m_nextUserId = 1001;
		private int m_nextAwardId = 1;
		private readonly HashSet<long> m_settledTournaments = new HashSet<long>();

		/// <summary>The casino's games, in lobby order; the host fills it from the client's game list.</summary>
		public readonly List<Game> Games = new List<Game>();

		/// <summary>The store's credit packages.</summary>
		public readonly List<Package> Packages = new List<Package>
		{
			new Package { Id = "credits_499", Credits = 50000, Bonus = 0, PriceCents = 499 },
			new Package { Id = "credits_999", Credits = 110000, Bonus = 10000, PriceCents = 999 },
			new Package { Id = "credits_1999", Credits = 250000, Bonus = 50000, PriceCents = 1999 },
		};

		/// <summary>Promo codes and the credits each gives, once per account.</summary>
		public readonly Dictionary<string, long> PromoCodes = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase)
		{
			{ "WELCOME", 25000 },
			{ "SPIN10K", 10000 },
		};

		/// <summary>The casino's loyalty club: member id and PIN.</summary>
		public readonly Dictionary<string, string> LoyaltyMembers = new Dictionary<string, string>
		{
			{ "700100", "1234" },
			{ "700200", "5678" },
		};

		/// <summary>Folder holding the asset bundles (one folder each) that the server gives out under cdn/; none when null.</summary>
		public string CdnRoot { get; set; }

		public string BaseUrl { get; private set; }

		/// <summary>Every request served, as "METHOD path status", for the host to print.</summary>
		public readonly List<string> Log = new List<string>();

		public Func<long> Clock = () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

		/// <summary>Starts serving at the address, which must be on 127.0.0.1 and end with '/'.</summary>
		public void Start(string baseUrl)
		{
			BaseUrl = baseUrl;
			m_listener.Prefixes.Add(baseUrl);
			m_listener.Start();
			Task.Run(AcceptLoop);
		}

		public void Dispose()
		{
			try
			{
				m_listener.Stop();
				m_listener.Close();
			}
			catch (ObjectDisposedException)
			{
			}
		}

		public Account FindAccount(string email)
		{
			lock (m_lock)
			{
				return m_accounts.Values.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));
			}
		}

		/// <summary>Makes an account as the register endpoint would; for the host to seed players.</summary>
		public Account CreateAccount(string email, string password)
		{
			lock (m_lock)
			{
				var account = new Account
				{
					UserId = m_nextUserId++,
					Email = email,
					Password = password,
					Credits = START_CREDITS,
					RegisteredAt = Clock(),
					BonusReadyAt = Clock(),
				};
				account.PendingAwards.Add(new CreditAward { Id = "award-" + m_nextAwardId++, Amount = WELCOME_AWARD, Message = "Welcome to the casino!" });
				m_accounts[account.UserId] = account;
				return account;
			}
		}

		private async Task AcceptLoop()
		{
			while (m_listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await m_listener.GetContextAsync().ConfigureAwait(false);
				}
				catch (Exception)
				{
					return;
				}
				_ = Task.Run(() => Serve(context));
			}
		}

		private void Serve(HttpListenerContext context)
		{
			int status;
			byte[] body;
			string contentType = "application/json";
			try
			{
				string path = context.Request.Url.AbsolutePath.TrimStart('/');
				string requestBody;
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				{
					requestBody = reader.ReadToEnd();
				}
				if (path.StartsWith("cdn/"))
				{
					status = ServeCdn(Uri.UnescapeDataString(path.Substring(4)), out body, out contentType);
				}
				else
				{
					Answer answer;
					lock (m_lock)
					{
						answer = Route(context.Request, path, requestBody);
					}
					status = answer.Status;
					body = Encoding.UTF8.GetBytes(answer.Body.ToString(Formatting.None));
				}
				lock (m_lock)
				{
					Log.Add(context.Request.HttpMethod + " /" + path + " " + status);
				}
			}
			catch (Exception e)
			{
				status = 500;
				body = Encoding.UTF8.GetBytes(new JObject { ["success"] = false, ["detail"] = e.Message }.ToString());
			}
			try
			{
				context.Response.StatusCode = status;
				// Each answer closes its connection: the listener drops an idle kept-alive one on its own
				// clock, and a client that sent on it just then lost its request.
				context.Response.KeepAlive = false;
				context.Response.ContentType = contentType;
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
			catch (Exception)
			{
			}
		}

		private struct Answer
		{
			public int Status;
			public JToken Body;
		}

		private static Answer Ok(JToken body)
		{
			return new Answer { Status = 200, Body = body };
		}

		/// <summary>A form error: the client shows the first message.</summary>
		private static Answer FieldError(int status, string field, string message)
		{
			return new Answer
			{
				Status = status,
				Body = new JObject
				{
					["success"] = false,
					["errors"] = new JArray { new JObject { ["field"] = field, ["error"] = new JArray { message } } },
				},
			};
		}

		private static Answer Status(int status, string detail)
		{
			return new Answer { Status = status, Body = new JObject { ["success"] = false, ["detail"] = detail } };
		}

		private Answer Route(HttpListenerRequest request, string path, string requestBody)
		{
			string method = request.HttpMethod;
			JObject json = null;
			if (!string.IsNullOrEmpty(requestBody))
			{
				try
				{
					json = JObject.Parse(requestBody);
				}
				catch (JsonException)
				{
					return FieldError(400, "body", "The request is not valid JSON.");
				}
			}
			json = json ?? new JObject();

			// Endpoints open to anyone.
			if (method == "GET" && path == "api/v1/casino_ident/")
			{
				return CasinoIdent(request);
			}
			if (method == "GET" && path == "api/v1/games/")
			{
				return GamesList();
			}
			if (method == "GET" && path == "api/v1/iap_products/anonymous/")
			{
				return StoreProducts();
			}

			Dictionary<string, string> auth = ParseAuthorization(request.Headers["Authorization"]);
			if (auth == null || !SignatureHolds(request, auth, path == "api/v1/user/gamedata/", json))
			{
				return Status(403, "Authentication credentials were not provided or are wrong.");
			}

			if (method == "POST" && path == "user/mobile-email-login/")
			{
				return EmailLogin(json);
			}
			if (method == "POST" && path == "user/mobileregister/")
			{
				return Register(json);
			}

			Account account;
			string token;
			if (!auth.TryGetValue("x-auth-token", out token) || !m_byToken.TryGetValue(token, out account))
			{
				return Status(403, "Not logged in.");
			}

			Match userPath = Regex.Match(path, @"^api/v1/user/(\d+)/$");
			Match bonusPath = Regex.Match(path, @"^api/v1/user/bonus/(\d+)/$");
			switch (method + " " + path)
			{
				case "GET api/v1/user/auth":
					return Ok(LoginData(account));
				case "POST api/v1/user/gamedata/":
					return SubmitSpin(account, json);
				case "POST api/v1/user/bet_data/":
					return BetData(account, json);
				case "POST user/mobile-profile/":
					return LoyaltyLink(account, json);
				case "GET api/v1/user/loyalty/":
					return Ok(new JObject { ["success"] = true, ["data"] = LoyaltyData(account) });
				case "POST api/v1/save_loyalty_token/":
					return Ok(new JObject { ["success"] = true });
				case "POST api/v1/redeem_promo/":
					return RedeemPromo(account, json);
				case "POST api/v1/ratings/resolution/":
					return RateUs(account, json);
				case "GET api/v1/credit_awards/next":
					return NextCreditAward(account);
				case "POST api/v1/credit_awards/redeem":
					return RedeemCreditAward(account, json);
				case "GET api/v1/tournaments/":
					return Tournament(account);
				case "GET api/v1/iap_products/":
					return StoreProducts();
				case "POST api/v1/google_iap/":
					return Receipt(account, json);
			}
			if (method == "GET" && userPath.Success)
			{
				if (long.Parse(userPath.Groups[1].Value) != account.UserId)
				{
					return Status(403, "That is another player's account.");
				}
				return Ok(UserData(account));
			}
			if (method == "GET" && bonusPath.Success)
			{
				if (long.Parse(bonusPath.Groups[1].Value) != account.UserId)
				{
					return Status(403, "That is another player's account.");
				}
				return CollectBonus(account);
			}
			return Status(404, "No such endpoint: " + method + " /" + path);
		}

		// ---- request signing ----

		private static Dictionary<string, string> ParseAuthorization(string header)
		{
			if (header == null || !header.StartsWith("PFF-TOKEN "))
			{
				return null;
			}
			var values = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(header.Substring(10), "([\\w-]+)=\"([^\"]*)\""))
			{
				values[m.Groups[1].Value] = m.Groups[2].Value;
			}
			return values;
		}

		/// <summary>
		/// The signature is an HMAC of the user agent, date and identity, and for a spin also of its
		/// bet and win, so a spin's amounts can't be changed on the way.
		/// </summary>
		private static bool SignatureHolds(HttpListenerRequest request, Dictionary<string, string> auth, bool spin, JObject body)
		{
			string date, identity, signature;
			if (!auth.TryGetValue("x-date", out date) || !auth.TryGetValue("x-identity", out identity) || !auth.TryGetValue("x-signature", out signature))
			{
				return false;
			}
			string data = string.Format("x-date={0}&x-identity={1}", date, identity);
			if (spin)
			{
				data += string.Format("&x-bet-amount={0}&x-win-amount={1}", (long?)body["betAmount"] ?? 0, (long?)body["winAmount"] ?? 0);
			}
			string signed = Uri.EscapeDataString(string.Format("x-user-agent={0}&", request.Headers["User-Agent"])) + Uri.EscapeDataString(data);
			using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(SIGNING_KEY)))
			{
				return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(signed))) == signature;
			}
		}

		// ---- casino ----

		private Answer CasinoIdent(HttpListenerRequest request)
		{
			string cdn = BaseUrl + "cdn";
			return Ok(new JObject
			{
				["casino_name"] = "Play For Fun Casino",
				["partner"] = request.Headers["BundleID"] ?? string.Empty,
				["partner_tz"] = "UTC",
				["master"] = true,
				["mobile_cdn_url"] = cdn,
				["mobile_partner_assets_root"] = cdn + "/partner",
				["user_padding"] = 0,
				["enable_loyalty_login"] = true,
				["registration_enabled"] = true,
				["profile_enabled"] = true,
				["has_states"] = true,
				["enable_registration_legal"] = false,
				["partner_states"] = new JArray
				{
					new JObject { ["state_code"] = "NV", ["id"] = 1, ["state_name"] = "Nevada" },
					new JObject { ["state_code"] = "NJ", ["id"] = 2, ["state_name"] = "New Jersey" },
				},
				["ratings_settings"] = new JObject
				{
					["whats_wrong_choices"] = new JArray { "Too slow", "Not enough credits", "Other" },
					["completed_rating_credits"] = COMPLETED_RATING_CREDITS,
					["declined_rating_credits"] = DECLINED_RATING_CREDITS,
					["prompt_condition"] = new JObject { ["big_win_threshold"] = 20, ["after_x_spins"] = 50 },
				},
				["adjust_tokens"] = new JObject
				{
					["ios"] = new JObject { ["p4f_register_event"] = "reg1", ["p4f_start_event"] = "start1", ["iap_event"] = "iap1" },
					["android"] = new JObject { ["p4f_register_event"] = "reg2", ["p4f_start_event"] = "start2", ["iap_event"] = "iap2" },
				},
				["account_linking_credits"] = ACCOUNT_LINKING_CREDITS.ToString(),
				["loyalty_earnings_toggle"] = true,
				["loyalty_earnings_nag_toggle"] = true,
				["loyalty_link_nag_modal_threshold"] = 2,
				["loyalty_points_earning_nag_threshold"] = 3,
				["premium_game_req_lvl"] = 10,
				["sync_gateway_token"] = false,
				["gateway_version"] = 2,
				["header_account_link"] = "Link your club card",
				["subhead_account_link"] = "Earn points as you play",
				["username_field_name"] = "Club ID",
				["password_field_name"] = "PIN",
				["tint_color"] = "#FFC400",
				["dashboard_color"] = 0,
				["promo_code_ios_active"] = true,
				["enable_tos_required"] = false,
				["tournaments_client_refresh_frequency_seconds"] = 60,
			});
		}

		private Answer GamesList()
		{
			var games = new JArray();
			foreach (Game game in Games)
			{
				games.Add(new JObject
				{
					["short_name"] = game.ShortName,
					["nice_name"] = game.NiceName,
					["category"] = game.Category,
					["level_unlocked"] = game.LevelUnlocked,
					["premium"] = game.Premium,
					["promo"] = false,
					["assets"] = GameAssets(game),
				});
			}
			return Ok(new JObject { ["success"] = true, ["games"] = games });
		}

		// ---- accounts ----

		private Answer EmailLogin(JObject json)
		{
			string username = (string)json["username"] ?? string.Empty;
			string password = (string)json["epassword"] ?? string.Empty;
			Account account = m_accounts.Values.FirstOrDefault(a => string.Equals(a.Email, username, StringComparison.OrdinalIgnoreCase));
			if (account == null || account.Password != password)
			{
				return FieldError(400, "password", "The e-mail address or password is incorrect.");
			}
			IssueToken(account);
			return Ok(new JObject { ["success"] = true, ["data"] = LoginData(account) });
		}

		private Answer Register(JObject json)
		{
			string email = ((string)json["email_addr"] ?? string.Empty).Trim();
			string password = (string)json["password1"] ?? string.Empty;
			if (!Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
			{
				return FieldError(400, "email_addr", "Enter a valid e-mail address.");
			}
			if (password.Length < 6)
			{
				return FieldError(400, "password1", "The password must have at least 6 characters.");
			}
			if (m_accounts.Values.Any(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase)))
			{
				return FieldError(400, "email_addr", "An account with this e-mail address already exists.");
			}
			Account account = CreateAccount(email, password);
			IssueToken(account);
			JObject data = LoginData(account);
			data["ia_tracking_url"] = string.Empty;
			data["taf_reward"] = string.Empty;
			return Ok(data);
		}

		private void IssueToken(Account account)
		{
			if (account.Token != null)
			{
				m_byToken.Remove(account.Token);
			}
			account.Token = Guid.NewGuid().ToString("N");
			m_byToken[account.Token] = account;
		}

		private static JObject LoginData(Account account)
		{
			return new JObject
			{
				["success"] = true,
				["mobile_api_token"] = account.Token,
				["loyalty_id"] = account.LoyaltyId,
				["joingo_token"] = account.GatewayToken,
				["has_logged_in"] = true,
				["user_id"] = account.UserId,
			};
		}

		private JObject UserData(Account account)
		{
			List<long> bets = BetAmounts(account.Level);
			return new JObject
			{
				["username"] = account.Email,
				["email_address"] = account.Email,
				["avatar"] = "avatar01.jpg",
				["is_tester"] = false,
				["usercurrency"] = Currency(account),
				["userdata"] = Progression(account),
				["bonusdata"] = BonusData(account),
				["hotoffer"] = HotOfferData(account),
				["sneakpeek"] = SneakPeekData(account),
				["spin2win"] = Spin2WinData(account),
				["default_bet_amount"] = DefaultBet(bets),
				["bet_amount"] = new JArray(bets),
				["level_up"] = false,
				["level_up_bonus"] = 0,
				["last_level_xp"] = LevelXp(account.Level),
				["next_level_xp"] = LevelXp(account.Level + 1),
				["last_spin_ts"] = account.Spins.Count > 0 ? (JToken)Clock() : JValue.CreateNull(),
				["total_purchase_amount"] = (account.PurchaseCents / 100.0).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
				["num_total_purchases"] = account.Purchases,
				["partner"] = "Play For Fun Casino",
				["partner_tz"] = "UTC",
				["reg_ts"] = account.RegisteredAt,
				["level_multiplier"] = 1,
				["loyalty_linking_ts"] = account.LoyaltyLinkedAt.HasValue ? (JToken)account.LoyaltyLinkedAt.Value : JValue.CreateNull(),
				["loyalty_linking_platform"] = account.LoyaltyLinkedAt.HasValue ? "mobile" : null,
			};
		}

		private static JObject Currency(Account account)
		{
			return new JObject { ["user_credits"] = account.Credits };
		}

		private static JObject Progression(Account account)
		{
			return new JObject { ["user_xp"] = account.Experience, ["user_level"] = account.Level, ["user_loyalty_id"] = account.LoyaltyId };
		}

		/// <summary>Experience at which a level starts: 5000 for level 2, then 10000 more, 15000 more…</summary>
		public static long LevelXp(int level)
		{
			return 5000L * (level - 1) * level / 2;
		}

		/// <summary>The bets open at a level: up to 100 per level.</summary>
		public static List<long> BetAmounts(int level)
		{
			return BET_STEPS.Where(b => b <= 100L * level).ToList();
		}

		private static long DefaultBet(List<long> bets)
		{
			return bets.Count > 1 ? bets[1] : bets[0];
		}

		// ---- play ----

		/// <summary>
		/// The balance changes by win less bet, and each credit bet is a point of experience. A
		/// special award has no bet.
		/// </summary>
		private Answer SubmitSpin(Account account, JObject json)
		{
			long win = (long?)json["winAmount"] ?? 0;
			long bet = (long?)json["betAmount"] ?? 0;
			string game = (string)json["gameName"];
			if (win < 0 || bet < 0)
			{
				return FieldError(400, "betAmount", "A spin bets credits and wins credits.");
			}
			if (account.Credits - bet < 0)
			{
				return FieldError(400, "betAmount", "Not enough credits for this bet.");
			}
			if (!Games.Any(g => g.ShortName == game))
			{
				return FieldError(400, "gameName", "No such game: " + game);
			}
			long previousSpin = account.Spins.Count > 0 ? Clock() : 0;
			account.Credits += win - bet;
			account.Experience += bet;
			bool levelUp = false;
			long levelUpBonus = 0;
			while (account.Experience >= LevelXp(account.Level + 1))
			{
				account.Level++;
				levelUp = true;
				levelUpBonus += 1000L * account.Level;
			}
			account.Credits += levelUpBonus;
			account.Spins.Add(new Spin { Game = game, Bet = bet, Win = win, CreditsAfter = account.Credits, At = Clock() });
			CountSpinForOffers(account, game, bet);

			List<long> bets = BetAmounts(account.Level);
			return Ok(new JObject
			{
				["usercurrency"] = Currency(account),
				["userdata"] = Progression(account),
				["default_bet_amount"] = DefaultBet(bets),
				["bet_amount"] = new JArray(bets),
				["level_up"] = levelUp,
				["level_up_bonus"] = levelUpBonus,
				["last_level_xp"] = LevelXp(account.Level),
				["next_level_xp"] = LevelXp(account.Level + 1),
				["previous_spin_ts"] = previousSpin,
				["tmpunlocked_expired"] = false,
				["sneakpeek"] = SneakPeekData(account),
				["spin2win"] = Spin2WinData(account),
			});
		}

		private Answer BetData(Account account, JObject json)
		{
			string game = (string)json["gameName"];
			Game info = Games.FirstOrDefault(g => g.ShortName == game);
			if (info == null)
			{
				return FieldError(400, "gameName", "No such game: " + game);
			}
			if (account.Level < info.LevelUnlocked && !SneakPeekUnlocks(account, game))
			{
				return FieldError(400, "gameName", "This game unlocks at level " + info.LevelUnlocked + ".");
			}
			List<long> bets = BetAmounts(account.Level);
			return Ok(new JObject { ["default_bet_amount"] = DefaultBet(bets), ["bet_amounts"] = new JArray(bets) });
		}

		private JObject BonusData(Account account)
		{
			long now = Clock();
			return new JObject
			{
				["bonus_amount"] = BonusAmount(account),
				["bonus_time"] = account.BonusReadyAt,
				["next_bonus_level"] = account.Level + 1,
				["next_bonus_level_amount"] = 5000 + 500L * (account.Level + 1),
				["min_time_period"] = BONUS_PERIOD_MS,
				["actual_time_period"] = BONUS_PERIOD_MS,
				["multiplier"] = 1,
				["current_time"] = now,
			};
		}

		private static long BonusAmount(Account account)
		{
			return 5000 + 500L * account.Level;
		}

		private Answer CollectBonus(Account account)
		{
			long now = Clock();
			if (now < account.BonusReadyAt)
			{
				return FieldError(400, "bonus", "Your bonus is not ready yet.");
			}
			account.Credits += BonusAmount(account);
			account.BonusReadyAt = now + BONUS_PERIOD_MS;
			JObject bonus = BonusData(account);
			bonus["bonus_last_collected_time"] = now;
			return Ok(new JObject { ["bonusdata"] = bonus, ["usercurrency"] = Currency(account) });
		}

		// ---- loyalty ----

		private Answer LoyaltyLink(Account account, JObject json)
		{
			string id = (string)json["linked_loyalty_id"] ?? string.Empty;
			string pin = (string)json["loyalty_password"] ?? string.Empty;
			string pass;
			if (!LoyaltyMembers.TryGetValue(id, out pass) || pass != pin)
			{
				return new Answer
				{
					Status = 422,
					Body = new JObject
					{
						["success"] = false,
						["has_linked_account"] = false,
						["non_field_errors"] = new JArray { "The club ID or PIN is incorrect." },
						["errors"] = new JArray { new JObject { ["field"] = "loyalty_password", ["error"] = new JArray { "The club ID or PIN is incorrect." } } },
					},
				};
			}
			if (m_accounts.Values.Any(a => a != account && a.LoyaltyId == id))
			{
				return FieldError(400, "linked_loyalty_id", "This club card is linked to another account.");
			}
			long credits = 0;
			if (!account.LoyaltyLinkedAt.HasValue)
			{
				credits = ACCOUNT_LINKING_CREDITS;
				account.Credits += credits;
				account.LoyaltyLinkedAt = Clock();
			}
			account.LoyaltyId = id;
			account.LoyaltyState = (string)json["us_state"];
			account.GatewayToken = Guid.NewGuid().ToString("N");
			return Ok(new JObject
			{
				["success"] = true,
				["account_linking_credits"] = credits,
				["PARTNER_NAME"] = "Play For Fun Casino",
				["token"] = account.GatewayToken,
				["user_credits"] = account.Credits,
				["has_linked_account"] = true,
				["loyalty_data"] = LoyaltyData(account),
				["loyalty_linking_ts"] = account.LoyaltyLinkedAt,
				["loyalty_linking_platform"] = "mobile",
			});
		}

		/// <summary>The club card's details; a point for every 1000 credits bet.</summary>
		private static JArray LoyaltyData(Account account)
		{
			if (string.IsNullOrEmpty(account.LoyaltyId))
			{
				return new JArray();
			}
			long points = account.Spins.Sum(s => s.Bet) / 1000;
			return new JArray
			{
				new JObject { ["field_name"] = "Club ID", ["field_value"] = account.LoyaltyId, ["key"] = "loyalty_id" },
				new JObject { ["field_name"] = "Points", ["field_value"] = points.ToString(), ["key"] = "points" },
				new JObject { ["field_name"] = "Tier", ["field_value"] = points >= 100 ? "Gold" : "Silver", ["key"] = "tier" },
			};
		}

		// ---- rewards ----

		private Answer RedeemPromo(Account account, JObject json)
		{
			string code = ((string)json["promoCode"] ?? string.Empty).Trim();
			long credits;
			if (!PromoCodes.TryGetValue(code, out credits))
			{
				return FieldError(400, "promoCode", "This promo code is not valid.");
			}
			if (!account.RedeemedPromos.Add(code.ToUpperInvariant()))
			{
				return FieldError(400, "promoCode", "This promo code has already been redeemed.");
			}
			account.Credits += credits;
			return Ok(new JObject { ["success"] = true, ["bankroll"] = account.Credits, ["creditsReceived"] = credits, ["promoName"] = code.ToUpperInvariant(), ["promoCode"] = code });
		}

		private Answer RateUs(Account account, JObject json)
		{
			bool completed = (bool?)json["completed"] ?? false;
			account.Credits += completed ? COMPLETED_RATING_CREDITS : DECLINED_RATING_CREDITS;
			return Ok(new JObject { ["bankroll"] = account.Credits });
		}

		private Answer NextCreditAward(Account account)
		{
			// Awards of an event (a spin-to-win's prize) are redeemed by the event's own answer.
			CreditAward award = account.PendingAwards.FirstOrDefault(a => a.Type == CreditAward.CREDIT_AWARD);
			return Ok(new JObject
			{
				["success"] = true,
				["data"] = award == null ? JValue.CreateNull() : new JObject { ["amount"] = award.Amount, ["award_id"] = award.Id, ["message"] = award.Message },
			});
		}

		private Answer RedeemCreditAward(Account account, JObject json)
		{
			string id = (string)json["award_id"];
			CreditAward award = account.PendingAwards.FirstOrDefault(a => a.Id == id);
			if (award == null)
			{
				return FieldError(400, "award_id", "This award is not available.");
			}
			account.PendingAwards.Remove(award);
			account.Credits += award.Amount;
			return Ok(new JObject { ["success"] = true, ["data"] = new JObject { ["credits_redeemed"] = award.Amount } });
		}

		/// <summary>
		/// Hourly tournaments: a player's score is what they won in the hour on spins of at least
		/// the minimum bet; the pool is a tenth of what those spins bet, split 50/30/20 among the
		/// first three. Once an hour is over its first three get their prize as a credit award,
		/// reported with the tournament data until it is redeemed.
		/// </summary>
		private Answer Tournament(Account account)
		{
			long now = Clock();
			long start = now - now % TOURNAMENT_MS;
			long end = start + TOURNAMENT_MS;
			Standings current = TournamentStandings(start);
			Standings previous = TournamentStandings(start - TOURNAMENT_MS);
			if (m_settledTournaments.Add(start - TOURNAMENT_MS))
			{
				for (int i = 0; i < previous.Scores.Count && i < 3 && previous.Scores[i].Score > 0; i++)
				{
					previous.Scores[i].Account.PendingAwards.Add(new CreditAward { Type = CreditAward.TOURNAMENT, Id = "award-" + m_nextAwardId++, Amount = previous.Prizes[i], Message = "You placed #" + (i + 1) + " in the last tournament!" });
				}
			}
			var rankings = new JObject();
			for (int i = 0; i < current.Scores.Count; i++)
			{
				rankings[(i + 1).ToString()] = new JObject
				{
					["is_user"] = current.Scores[i].Account == account,
					["score"] = current.Scores[i].Score,
					["display_name"] = current.Scores[i].Account.Email.Split('@')[0],
				};
			}
			CreditAward award = account.PendingAwards.FirstOrDefault(a => a.Type == CreditAward.TOURNAMENT);
			return Ok(new JObject
			{
				["success"] = true,
				["data"] = new JObject
				{
					["current_time"] = now,
					["tournament_start_time"] = start,
					["tournament_end_time"] = end,
					["tournament_next_start_time"] = end,
					["calculating_previous_tournament_results"] = false,
					["tournament_minimum_bet_required"] = TOURNAMENT_MIN_BET,
					["tournament_minimum_required_level"] = 1,
					["total_players"] = current.Scores.Count,
					["previous_total_players"] = previous.Scores.Count,
					["tournament_prize_pool"] = new JObject { ["pool"] = current.Pool, ["prizes"] = new JArray(current.Prizes) },
					["previous_tournament_prize_pool"] = new JObject { ["pool"] = previous.Pool, ["prizes"] = new JArray(previous.Prizes) },
					["award"] = award == null ? JValue.CreateNull() : new JObject { ["amount"] = award.Amount, ["message"] = award.Message, ["award_type"] = award.Type, ["award_id"] = award.Id },
					["rankings"] = rankings,
				},
			});
		}

		private class Standings
		{
			public List<(Account Account, long Score)> Scores;
			public long Pool;
			public long[] Prizes;
		}

		/// <summary>The players of the hour starting then, best first, and its pool.</summary>
		private Standings TournamentStandings(long start)
		{
			Func<Spin, bool> counted = s => s.At >= start && s.At < start + TOURNAMENT_MS && s.Bet >= TOURNAMENT_MIN_BET;
			var scores = m_accounts.Values
				.Where(a => a.Spins.Any(counted))
				.Select(a => (Account: a, Score: a.Spins.Where(counted).Sum(s => s.Win)))
				.OrderByDescending(s => s.Score)
				.ToList();
			long pool = m_accounts.Values.Sum(a => a.Spins.Where(counted).Sum(s => s.Bet)) / 10;
			return new Standings { Scores = scores, Pool = pool, Prizes = new[] { pool / 2, pool * 3 / 10, pool / 5 } };
		}

		// ---- store ----

		private Answer StoreProducts()
		{
			var items = new JArray();
			foreach (Package package in Packages)
			{
				items.Add(new JObject
				{
					["item_id"] = package.Id,
					["credits"] = package.Credits,
					["bonus"] = package.Bonus,
					["price"] = package.PriceCents,
					["loyalty_earnings_message"] = string.Empty,
				});
			}
			return Ok(new JObject { ["store_items"] = items });
		}

		/// <summary>Grants a package's credits for a store receipt naming it.</summary>
		private Answer Receipt(Account account, JObject json)
		{
			string productId = (string)json["productId"];
			Package package = Packages.FirstOrDefault(p => p.Id == productId) ?? HotOfferPackage(account, productId);
			if (package == null || string.IsNullOrEmpty((string)json["token"]))
			{
				return FieldError(400, "productId", "The receipt is not valid.");
			}
			long previous = account.Credits;
			account.Credits += package.Credits + package.Bonus;
			account.Purchases++;
			account.PurchaseCents += package.PriceCents;
			if (account.HotOffer != null && account.HotOffer.Package == package)
			{
				account.HotOffer = null;
			}
			return Ok(new JObject
			{
				["monetary_cost"] = (package.PriceCents / 100.0).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
				["usercurrency"] = new JObject { ["user_credits"] = account.Credits, ["prev_credits"] = previous, ["purchase_amount"] = package.Credits + package.Bonus },
				["loyalty_message"] = string.Empty,
			});
		}
	}
}
