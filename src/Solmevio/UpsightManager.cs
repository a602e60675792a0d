/*
 * Records gameplay, store, login and promotion analytics as named custom events, plus user
 * attributes, through the Upsight bridge. Each public Track or Loyalty method builds a fresh
 * parameter dictionary and picks an event name from the constants below. Purchase events fill a
 * "purchase.{0}…" format with a purchase type. All of them then pass through
 * RecordUpsightCustomEvent, the single call into UpsightBridge.recordCustomEvent. Setup and
 * UpsightSid are the only members that check StartupManager.StandAloneBuild; the event and
 * attribute methods call the bridge without that check. The one piece of shared state is
 * s2wGameNamesList, which GetSpin2WinGames rebuilds on every Spin2Win event.
 */
using System.Collections.Generic;
using RENNOTIA.Foundation;
using UnityEngine;
using UnityEngine.Purchasing;
using Upsight;

namespace Solmevio
{
	/// <summary>
	/// Holds no instance state; every method is static and, apart from GetSpin2WinGames, touches
	/// nothing but its own local dictionary and the bridge.
	/// </summary>
	static class UpsightManager
	{
		#region Event Names
		/// <summary>
		/// Event names are dot-separated paths sent verbatim as the Upsight event type. Renaming
		/// one changes what the analytics backend receives.
		/// </summary>
		private const string auto_spin_completed_event = "game.slot.completed.auto_spin";
		private const string auto_spin_started_event = "game.slot.started.auto_spin";
		private const string collect_bonus_event = "collect_bonus";
		private const string enter_game_event = "game.slot.enter_game";
		private const string forgot_password_event = "forgot_password.view_modal";
		private const string game_menu_event = "game_menu";
		private const string game_unlock_sneak_peek_cancelled = "game_unlock.sneak_peek.cancelled";
		private const string game_unlock_sneak_peek_failure = "game_unlock.sneak_peek.failure";
		private const string game_unlock_sneak_peek_start = "game_unlock.sneak_peek.start";
		private const string game_unlock_sneak_peek_success = "game_unlock.sneak_peek.success";
		private const string game_unlock_sneak_peek_view_modal = "game_unlock.sneak_peek.view_modal";
		private const string guestplay_enter_event = "game.guestplay.enter_game";
		private const string leave_game_event = "game.slot.return_to_lobby";
		private const string level_up_event = "level_up";
		private const string login_failure_event = "login.failure";
		private const string login_success_event = "login.success";
		private const string loyalty_account_info = "account.loyalty.account_info";
		private const string loyalty_event = "loyalty";
		private const string loyalty_funnel_get_info = "get_info";
		private const string loyalty_funnel_link_account = "link_account";
		private const string loyalty_link_failure = "account.loyalty.link.failure";
		private const string loyalty_link_success = "account.loyalty.link.success";
		private const string loyalty_purchase_info = "account.loyalty.purchase_info";
		private const string loyalty_view_form_event = "account.loyalty.link.view_form";
		private const string promo_code_failure_event = "credits_promo.code.failure";
		private const string promo_code_success_event = "credits_promo.code.success";
		private const string purchase_event = "purchase";
		/// <summary>
		/// The four purchase formats take one of the purchase_event_type_* values as {0}. For
		/// example, formatting purchase_event_format_success with "ooc" yields
		/// "purchase.ooc.success".
		/// </summary>
		private const string purchase_event_format_failure = "purchase.{0}.failure";
		private const string purchase_event_format_open_store = "purchase.{0}.open_store";
		private const string purchase_event_format_select_item = "purchase.{0}.select_item";
		private const string purchase_event_format_success = "purchase.{0}.success";
		/// <summary>
		/// Source values go into the "source" parameter of purchase events. For STANDARD purchases
		/// the caller's game name can replace the lobby value.
		/// </summary>
		private const string purchase_event_source_hot_offer_click = "hot_offer_click";
		private const string purchase_event_source_hot_offer_pop_up = "hot_offer_pop_up";
		private const string purchase_event_source_loyalty = "earn_points";
		private const string purchase_event_source_ooc = "ooc";
		private const string purchase_event_source_standard_lobby = "lobby";
		/// <summary>
		/// Type values fill the purchase formats. purchase_event_type_standard is also reused as
		/// the "type" or "source" value of login, registration and loyalty-form events, and as the
		/// fallback spin type in GetSpinTypeString.
		/// </summary>
		private const string purchase_event_type_hot_offer = "hot_offer";
		private const string purchase_event_type_loyalty = "loyalty";
		private const string purchase_event_type_ooc = "ooc";
		private const string purchase_event_type_standard = "standard";
		private const string rate_us_negative_close = "rate_us.no.close";
		private const string rate_us_negative_feedback = "rate_us.no.feedback";
		private const string rate_us_positive_close = "rate_us.yes.close";
		private const string rate_us_positive_rate = "rate_us.yes.rate";
		private const string registration_failure_event = "registration.failure";
		private const string registration_success_event = "registration.success";
		private const string s2w_fail_event = "spin2win.failure";
		private const string s2w_start_event = "spin2win.start";
		private const string s2w_success_event = "spin2win.success";
		private const string slot_feature_event = "game.slot.feature";
		private const string sound_toggle_event = "sound";
		private const string spin_completed_event = "game.slot.completed.standard";
		private const string spin_started_event = "game.slot.started.standard";
		private const string turbo_spin_completed_event = "game.slot.completed.turbo_spin";
		private const string turbo_spin_started_event = "game.slot.started.turbo_spin";
		private const string view_login_event = "login.view_modal";
		private const string view_registration_event = "registration.view_modal";
		#endregion

		/// <summary>
		/// Returns null in standalone builds, without touching the bridge. Otherwise it returns
		/// whatever UpsightBridge.getSid yields, so callers must handle a null session id.
		/// </summary>
		public static string UpsightSid
		{
			get
			{
				string currentSid = null;
				if (!StartupManager.StandAloneBuild)
				{
					currentSid = UpsightBridge.getSid();
				}
				return currentSid;
			}
		}

		/// <summary>
		/// Initializes the bridge only outside standalone builds; in a standalone build this is a
		/// no-op.
		/// </summary>
		public static void Setup()
		{
			if (!StartupManager.StandAloneBuild)
			{
				UpsightBridge.init();
			}
		}

		/// <summary>
		/// The three login events all carry a single "type" parameter set to "standard".
		/// </summary>
		public static void TrackViewLogin()
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("type", purchase_event_type_standard);
			RecordUpsightCustomEvent(view_login_event, eventParam);
		}

		public static void TrackLoginSuccess()
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("type", purchase_event_type_standard);
			RecordUpsightCustomEvent(login_success_event, eventParam);
		}

		public static void TrackLoginFailure()
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("type", purchase_event_type_standard);
			RecordUpsightCustomEvent(login_failure_event, eventParam);
		}

		/// <summary>
		/// Registration events use the key "source", where the login events use "type".
		/// </summary>
		public static void TrackViewRegistration()
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", purchase_event_type_standard);
			RecordUpsightCustomEvent(view_registration_event, eventParam);
		}

		/// <summary>
		/// Stores the registration time as the "reg_ts" user attribute, as a string of Unix
		/// milliseconds, then records the event with "credits" fixed at 0.
		/// </summary>
		public static void TrackRegistrationSuccess(bool newRegister, string locationString)
		{
			// The attribute is set before the event is recorded, so the event is sent after reg_ts
			// has been updated.
			long unixTime = TimeManager.UnixTimeInMs;
			UpdateUpsightUserAttributeString("reg_ts", unixTime.ToString());

			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", purchase_event_type_standard);
			eventParam.Add("credits", 0);
			RecordUpsightCustomEvent(registration_success_event, eventParam);
		}

		public static void TrackRegistrationFailure()
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", purchase_event_type_standard);
			RecordUpsightCustomEvent(registration_failure_event, eventParam);
		}

		public static void TrackForgotPassword()
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("type", "login");
			RecordUpsightCustomEvent(forgot_password_event, eventParam);
		}

		/// <summary>
		/// Overwrites the loyalty, purchase, xp and registration user attributes with the string
		/// "NA" for a guest. Only room_type gets a real value, the string form of the slot's
		/// category.
		/// </summary>
		public static void TrackGuestPlayStart(SlotInfo slotInfo, EnterGameSource source)
		{
			UpdateUpsightUserAttributeString("reg_ts", "NA");
			UpdateUpsightUserAttributeString("life_purchases", "NA");
			UpdateUpsightUserAttributeString("life_revenue", "NA");
			UpdateUpsightUserAttributeString("loyalty_id", "NA");
			// slotInfo is dereferenced here, so a null slotInfo throws before any event is sent.
			UpdateUpsightUserAttributeString("room_type", slotInfo.Category.ToString());
			UpdateUpsightUserAttributeString("loyalty_points", "NA");
			UpdateUpsightUserAttributeString("xp", "NA");
			UpdateUpsightUserAttributeString("loyalty_tier", "NA");
			UpdateUpsightUserAttributeString("reg_ts", "NA");

			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", "GuestPlay");
			// Credits and game name are added only when a GuestBankroll preference exists. Without
			// one, the event carries only "source" = "GuestPlay".
			if (PlayerPrefs.HasKey("GuestBankroll"))
			{
				eventParam.Add("credits", PlayerPrefs.GetInt("GuestBankroll", 50000));
				eventParam.Add("game", slotInfo.AdminName);
			}
			RecordUpsightCustomEvent(guestplay_enter_event, eventParam);
		}

		/// <summary>
		/// Maps the store's display reason to a purchase type and source, then summarizes every
		/// product in storeInfo into comma-joined strings. Only LOYALTY, OUT_OF_CREDITS and
		/// STANDARD have cases here; any other reason leaves purchaseType and purchaseSource null.
		/// </summary>
		public static void TrackOpenStore(BuyCreditsDisplayReason displayReason, StoreInfo storeInfo, string gameName = null)
		{
			string purchaseType = null;
			string purchaseSource = null;
			switch (displayReason)
			{
				case BuyCreditsDisplayReason.LOYALTY:
					purchaseType = purchase_event_type_loyalty;
					purchaseSource = purchase_event_source_loyalty;
					break;
				case BuyCreditsDisplayReason.OUT_OF_CREDITS:
					purchaseType = purchase_event_type_ooc;
					purchaseSource = purchase_event_source_ooc;
					break;
				case BuyCreditsDisplayReason.STANDARD:
					purchaseType = purchase_event_type_standard;
					// With STANDARD and no gameName, source is "lobby" and the event name is
					// "purchase.standard.open_store". Passing a game name uses that name as the
					// source instead.
					if (gameName == null)
					{
						purchaseSource = purchase_event_source_standard_lobby;
					}
					else
					{
						purchaseSource = gameName;
					}
					break;
			}

			string eventName = string.Format(purchase_event_format_open_store, purchaseType);

			// prices and credits fill in product order. loyaltyEarningsByName keeps one value list
			// per loyalty currency, and each list is later joined into a single string.
			List<string> prices = new List<string>();
			List<string> credits = new List<string>();
			List<string> loyaltyEarningNames = new List<string>();
			Dictionary<string, List<string>> loyaltyEarningsByName = new Dictionary<string, List<string>>();

			string pricesString = null;
			string creditsString = null;
			Dictionary<string, string> loyaltyEarningsValueStringByName = new Dictionary<string, string>();

			// When storeInfo or its product list is null, pricesString and creditsString stay null
			// and no loyalty_earn_ parameters are added.
			if (storeInfo != null && storeInfo.products != null)
			{
				if (storeInfo.products.Count > 0 && storeInfo.products[0].loyaltyEarnings != null)
				{
					foreach (Dictionary<string, string> loyaltyEarning in storeInfo.products[0].loyaltyEarnings)
					{
						foreach (KeyValuePair<string, string> loyaltyEarningForCurrency in loyaltyEarning)
						{
							loyaltyEarningNames.Add(loyaltyEarningForCurrency.Key);
							// Dictionary.Add throws ArgumentException if a currency name appears
							// twice across the first product's earning entries.
							loyaltyEarningsByName.Add(loyaltyEarningForCurrency.Key, new List<string>());
						}
					}
				}

				// Walks products from last to first, so the joined strings list them in reverse
				// order. For example, products priced 99, 499 and 999 give "999, 499, 99". Prices
				// here are the raw price values, not divided by 100 as in TrackSelectItem.
				for (int productIndex = storeInfo.products.Count - 1; productIndex >= 0 ; productIndex--)
				{
					StoreProduct storeProduct = storeInfo.products[productIndex];
					prices.Add(storeProduct.price.ToString());
					credits.Add(storeProduct.TotalCredits.ToString());

					for (int loyaltyEarningNamesIndex = 0; loyaltyEarningNamesIndex < loyaltyEarningNames.Count; loyaltyEarningNamesIndex++)
					{
						string currencyName = loyaltyEarningNames[loyaltyEarningNamesIndex];
						// Reads each product's earning by the position of the currency name in
						// loyaltyEarningNames. Position i of every product is therefore recorded
						// under the name found at position i of the first product.
						loyaltyEarningsByName[currencyName].Add(storeProduct.LoyaltyEarning(loyaltyEarningNamesIndex).currencyValue);
					}
				}

				// An empty product list gives empty strings rather than null, because string.Join
				// of no elements returns "".
				pricesString = string.Join(", ", prices.ToArray());
				creditsString = string.Join(", ", credits.ToArray());
				foreach (KeyValuePair<string, List<string>> loyaltyEarning in loyaltyEarningsByName)
				{
					loyaltyEarningsValueStringByName.Add(loyaltyEarning.Key, string.Join(", ", loyaltyEarning.Value.ToArray()));
				}
			}

			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", purchaseSource);
			eventParam.Add("price", pricesString);
			eventParam.Add("price_loyalty_currency", null);
			eventParam.Add("credits", creditsString);
			// Without a storeInfo or an active sale, the multiplier is sent as 1.0 and sale_name
			// as null.
			eventParam.Add("sale_multiplier", (storeInfo != null && storeInfo.HasSale) ? storeInfo.sale.SaleMultiplier : 1.0f);
			eventParam.Add("sale_name", (storeInfo != null && storeInfo.HasSale) ? storeInfo.sale.name : null);
			eventParam.Add("life_revenue", PlayerInfo.TotalPurchaseAmount);
			eventParam.Add("tournament_id", null);
			// Each currency becomes its own "loyalty_earn_<name>" parameter holding that
			// currency's comma-joined values, in the same reversed product order as price and
			// credits.
			foreach (KeyValuePair<string, string> loyaltyEarningForCurrency in loyaltyEarningsValueStringByName)
			{
				eventParam.Add("loyalty_earn_" + loyaltyEarningForCurrency.Key, loyaltyEarningForCurrency.Value);
			}
			RecordUpsightCustomEvent(eventName, eventParam);
		}

		/// <summary>
		/// Uses the same reason mapping as TrackOpenStore, but describes the one chosen product.
		/// storeProduct is dereferenced without a check, so it must not be null.
		/// </summary>
		public static void TrackSelectItem(BuyCreditsDisplayReason displayReason, StoreInfo storeInfo, StoreProduct storeProduct, string gameName = null)
		{
			string purchaseType = null;
			string purchaseSource = null;
			switch (displayReason)
			{
				case BuyCreditsDisplayReason.LOYALTY:
					purchaseType = purchase_event_type_loyalty;
					purchaseSource = purchase_event_source_loyalty;
					break;
				case BuyCreditsDisplayReason.OUT_OF_CREDITS:
					purchaseType = purchase_event_type_ooc;
					purchaseSource = purchase_event_source_ooc;
					break;
				case BuyCreditsDisplayReason.STANDARD:
					purchaseType = purchase_event_type_standard;
					if (gameName == null)
					{
						purchaseSource = purchase_event_source_standard_lobby;
					}
					else
					{
						purchaseSource = gameName;
					}
					break;
			}

			string eventName = string.Format(purchase_event_format_select_item, purchaseType);
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", purchaseSource);
			// Divides price by 100 as a float, so a price of 499 is sent as 4.99.
			eventParam.Add("price", storeProduct.price / 100f);
			eventParam.Add("price_loyalty_currency", null);
			eventParam.Add("credits", storeProduct.TotalCredits);
			eventParam.Add("sale_multiplier", (storeInfo != null && storeInfo.HasSale) ? storeInfo.sale.SaleMultiplier : 1.0f);
			eventParam.Add("sale_name", (storeInfo != null && storeInfo.HasSale) ? storeInfo.sale.name : null);
			eventParam.Add("tournament_id", null);

			// Here each earning uses its own currencyName for the key. Two earnings with the same
			// name would make Add throw ArgumentException.
			if (storeProduct.loyaltyEarnings != null)
			{
				for (var i = 0; i < storeProduct.loyaltyEarnings.Count; i++)
				{
					LoyaltyEarningEntry loyaltyEarning = storeProduct.LoyaltyEarning(i);
					eventParam.Add("loyalty_earn_" + loyaltyEarning.currencyName, loyaltyEarning.currencyValue);
				}
			}
			RecordUpsightCustomEvent(eventName, eventParam);
		}

		/// <summary>
		/// Adds the two hot-offer reasons to the mapping used by the store and select-item events.
		/// Both give type "hot_offer", differing only in source ("hot_offer_click" or
		/// "hot_offer_pop_up").
		/// </summary>
		public static void TrackPurchaseSuccess(BuyCreditsDisplayReason displayReason, StoreInfo storeInfo, StoreProduct storeProduct, string gameName = null)
		{
			string purchaseType = null;
			string purchaseSource = null;
			switch (displayReason)
			{
				case BuyCreditsDisplayReason.LOYALTY:
					purchaseType = purchase_event_type_loyalty;
					purchaseSource = purchase_event_source_loyalty;
					break;
				case BuyCreditsDisplayReason.HOT_OFFER_CLICK:
					purchaseType = purchase_event_type_hot_offer;
					purchaseSource = purchase_event_source_hot_offer_click;
					break;
				case BuyCreditsDisplayReason.HOT_OFFER_POP_UP:
					purchaseType = purchase_event_type_hot_offer;
					purchaseSource = purchase_event_source_hot_offer_pop_up;
					break;
				case BuyCreditsDisplayReason.OUT_OF_CREDITS:
					purchaseType = purchase_event_type_ooc;
					purchaseSource = purchase_event_source_ooc;
					break;
				case BuyCreditsDisplayReason.STANDARD:
					purchaseType = purchase_event_type_standard;
					if (gameName == null)
					{
						purchaseSource = purchase_event_source_standard_lobby;
					}
					else
					{
						purchaseSource = gameName;
					}
					break;
			}

			string eventName = string.Format(purchase_event_format_success, purchaseType);
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", purchaseSource);
			eventParam.Add("price", storeProduct.price / 100f);
			eventParam.Add("price_loyalty_currency", null);
			// Every success event reports "money" as the currency, with price_loyalty_currency
			// left null.
			eventParam.Add("currency_used", "money");
			eventParam.Add("credits", storeProduct.TotalCredits);
			// life_revenue is read from PlayerInfo at the moment of the call, so it depends on
			// whether the caller updated the total before or after calling.
			eventParam.Add("life_revenue", PlayerInfo.TotalPurchaseAmount);
			eventParam.Add("sale_multiplier", (storeInfo != null && storeInfo.HasSale) ? storeInfo.sale.SaleMultiplier : 1.0f);
			eventParam.Add("sale_name", (storeInfo != null && storeInfo.HasSale) ? storeInfo.sale.name : null);
			eventParam.Add("tournament_id", null);
			eventParam.Add("tournament_name", null);

			if (storeProduct.loyaltyEarnings != null)
			{
				for (var i = 0; i < storeProduct.loyaltyEarnings.Count; i++)
				{
					LoyaltyEarningEntry loyaltyEarning = storeProduct.LoyaltyEarning(i);
					eventParam.Add("loyalty_earn_" + loyaltyEarning.currencyName, loyaltyEarning.currencyValue);
				}
			}
			RecordUpsightCustomEvent(eventName, eventParam);
		}

		/// <summary>
		/// Combines the same purchase type and source mapping with a translation of Unity IAP's
		/// PurchaseFailureReason into a coarse "error_type" string.
		/// </summary>
		public static void TrackPurchaseFailure(BuyCreditsDisplayReason displayReason, PurchaseFailureReason failureReason, StoreInfo storeInfo, StoreProduct storeProduct, string gameName = null)
		{
			string purchaseType = null;
			string purchaseSource = null;
			string errorType = null;
			switch (displayReason)
			{
				case BuyCreditsDisplayReason.LOYALTY:
					purchaseType = purchase_event_type_loyalty;
					purchaseSource = purchase_event_source_loyalty;
					break;
				case BuyCreditsDisplayReason.HOT_OFFER_CLICK:
					purchaseType = purchase_event_type_hot_offer;
					purchaseSource = purchase_event_source_hot_offer_click;
					break;
				case BuyCreditsDisplayReason.HOT_OFFER_POP_UP:
					purchaseType = purchase_event_type_hot_offer;
					purchaseSource = purchase_event_source_hot_offer_pop_up;
					break;
				case BuyCreditsDisplayReason.OUT_OF_CREDITS:
					purchaseType = purchase_event_type_ooc;
					purchaseSource = purchase_event_source_ooc;
					break;
				case BuyCreditsDisplayReason.STANDARD:
					purchaseType = purchase_event_type_standard;
					if (gameName == null)
					{
						purchaseSource = purchase_event_source_standard_lobby;
					}
					else
					{
						purchaseSource = gameName;
					}
					break;
			}

			// Pending purchases and unavailable products map to "invalid_purchase". Declined
			// payments, unavailable purchasing and invalid signatures map to "payservice_error". A
			// reason without a case leaves errorType null.
			switch (failureReason)
			{
				case PurchaseFailureReason.ExistingPurchasePending:
					errorType = "invalid_purchase";
					break;
				case PurchaseFailureReason.PaymentDeclined:
					errorType = "payservice_error";
					break;
				case PurchaseFailureReason.ProductUnavailable:
					errorType = "invalid_purchase";
					break;
				case PurchaseFailureReason.PurchasingUnavailable:
					errorType = "payservice_error";
					break;
				case PurchaseFailureReason.SignatureInvalid:
					errorType = "payservice_error";
					break;
				case PurchaseFailureReason.Unknown:
					errorType = "unknown";
					break;
				case PurchaseFailureReason.UserCancelled:
					errorType = "cancelled";
					break;
			}

			// Unlike the success event, the failure event carries no life_revenue and no
			// loyalty_earn_ parameters.
			string eventName = string.Format(purchase_event_format_failure, purchaseType);
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("error_type", errorType);
			eventParam.Add("source", purchaseSource);
			eventParam.Add("price", storeProduct.price / 100f);
			eventParam.Add("price_loyalty_currency", null);
			eventParam.Add("currency_used", "money");
			eventParam.Add("credits", storeProduct.TotalCredits);
			eventParam.Add("sale_multiplier", (storeInfo != null && storeInfo.HasSale) ? storeInfo.sale.SaleMultiplier : 1.0f);
			eventParam.Add("sale_name", (storeInfo != null && storeInfo.HasSale) ? storeInfo.sale.name : null);
			eventParam.Add("tournament_id", null);
			eventParam.Add("tournament_name", null);
			RecordUpsightCustomEvent(eventName, eventParam);
		}


		/// <summary>
		/// Always records a hot_offer open_store event, with the source chosen by manuallySelected:
		/// true gives "hot_offer_click", false gives "hot_offer_pop_up".
		/// </summary>
		public static void TrackShowHotOfferModal(StoreProduct hotOfferProduct, bool manuallySelected)
		{
			string purchaseSource = null;
			if (manuallySelected)
			{
				purchaseSource = purchase_event_source_hot_offer_click;
			}
			else
			{
				purchaseSource = purchase_event_source_hot_offer_pop_up;
			}

			string eventName = string.Format(purchase_event_format_open_store, purchase_event_type_hot_offer);
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", purchaseSource);
			// Price goes through PhantomUtil.GetFormattedFromCents as a formatted string, unlike
			// the purchase events, which send price / 100 as a number. Credits are also sent as a
			// string.
			eventParam.Add("price", PhantomUtil.GetFormattedFromCents(hotOfferProduct.price, true, true, true));
			eventParam.Add("price_loyalty_currency", null);
			eventParam.Add("credits", hotOfferProduct.TotalCredits.ToString());
			// Hot offers always report no sale multiplier and no sale name, whatever the store
			// state.
			eventParam.Add("sale_multiplier", null);
			eventParam.Add("sale_name", null);
			eventParam.Add("life_revenue", PlayerInfo.TotalPurchaseAmount);
			eventParam.Add("tournament_id", null);
			eventParam.Add("tournament_name", null);
			if (hotOfferProduct.loyaltyEarnings != null)
			{
				for (var i = 0; i < hotOfferProduct.loyaltyEarnings.Count; i++)
				{
					LoyaltyEarningEntry loyaltyEarning = hotOfferProduct.LoyaltyEarning(i);
					eventParam.Add("loyalty_earn_" + loyaltyEarning.currencyName, loyaltyEarning.currencyValue);
				}
			}
			RecordUpsightCustomEvent(eventName, eventParam);
		}

		/// <summary>
		/// Mirrors TrackShowHotOfferModal with the select_item format. Both hot-offer events
		/// therefore share the same parameter set and differ only in event name.
		/// </summary>
		public static void TrackStartHotOfferPurchase(StoreProduct hotOfferProduct, bool manuallySelected)
		{
			string purchaseSource = null;
			if (manuallySelected)
			{
				purchaseSource = purchase_event_source_hot_offer_click;
			}
			else
			{
				purchaseSource = purchase_event_source_hot_offer_pop_up;
			}

			string eventName = string.Format(purchase_event_format_select_item, purchase_event_type_hot_offer);
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", purchaseSource);
			eventParam.Add("price", PhantomUtil.GetFormattedFromCents(hotOfferProduct.price, true, true, true));
			eventParam.Add("price_loyalty_currency", null);
			eventParam.Add("credits", hotOfferProduct.TotalCredits.ToString());
			eventParam.Add("sale_multiplier", null);
			eventParam.Add("sale_name", null);
			eventParam.Add("life_revenue", PlayerInfo.TotalPurchaseAmount);
			eventParam.Add("tournament_id", null);
			eventParam.Add("tournament_name", null);
			if (hotOfferProduct.loyaltyEarnings != null)
			{
				for (var i = 0; i < hotOfferProduct.loyaltyEarnings.Count; i++)
				{
					LoyaltyEarningEntry loyaltyEarning = hotOfferProduct.LoyaltyEarning(i);
					eventParam.Add("loyalty_earn_" + loyaltyEarning.currencyName, loyaltyEarning.currencyValue);
				}
			}
			RecordUpsightCustomEvent(eventName, eventParam);
		}

		/// <summary>
		/// Sends both periods unchanged, in whatever units the caller uses, with the multiplier
		/// fixed at 1.
		/// </summary>
		public static void TrackBonusCollected(long creditsReceived, long minimumCollectionPeriod, long actualCollectionPeriod)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("min_period", minimumCollectionPeriod);
			eventParam.Add("actual_period", actualCollectionPeriod);
			eventParam.Add("multiplier", 1);
			eventParam.Add("credits", creditsReceived);
			RecordUpsightCustomEvent(collect_bonus_event, eventParam);
		}

		/// <summary>
		/// Credits are converted to a string here, while the bonus and rate-us events send them as
		/// numbers.
		/// </summary>
		public static void TrackLevelUp(long creditsReceived)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("credits", creditsReceived.ToString());
			RecordUpsightCustomEvent(level_up_event, eventParam);
		}

		/// <summary>
		/// Both promo events report "store" as the source. Only the success event carries the code,
		/// its name and the credits, as a string.
		/// </summary>
		public static void TrackPromoCodeRedeemed(string promoCode, string promoName, long creditsReceived)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", "store");
			eventParam.Add("promo_name", promoName);
			eventParam.Add("promo_code", promoCode);
			eventParam.Add("credits_received", creditsReceived.ToString());
			RecordUpsightCustomEvent(promo_code_success_event, eventParam);
		}

		public static void TrackPromoCodeFailed()
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", "store");
			RecordUpsightCustomEvent(promo_code_failure_event, eventParam);
		}

		/// <summary>
		/// The source enum is turned into its string by TelemetryManager.EnterGameSourceString, so
		/// values stay consistent with other telemetry.
		/// </summary>
		public static void TrackEnterSlotGame(SlotInfo slotInfo, EnterGameSource source)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", TelemetryManager.EnterGameSourceString(source));
			eventParam.Add("game", slotInfo.AdminName);
			RecordUpsightCustomEvent(enter_game_event, eventParam);
		}

		/// <summary>
		/// Leaving a game is always reported with source "back_to_lobby".
		/// </summary>
		public static void TrackExitSlotGame()
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("source", "back_to_lobby");
			RecordUpsightCustomEvent(leave_game_event, eventParam);
		}

		/// <summary>
		/// The six spin events share one layout: bet, a spin type from GetSpinTypeString, and null
		/// tournament fields. Auto and turbo variants add spin_num, and completed variants add win.
		/// </summary>
		public static void TrackSlotSpinStarted(long totalBet, SlotInfo slotInfo)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();

			eventParam.Add("bet", totalBet);
			eventParam.Add("type", GetSpinTypeString(slotInfo));
			eventParam.Add("tournament_id", null);
			eventParam.Add("tournament_place", null);
			RecordUpsightCustomEvent(spin_started_event, eventParam);
		}

		public static void TrackSlotAutoSpinStarted(long totalBet, long spinNumber, SlotInfo slotInfo)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("bet", totalBet);
			eventParam.Add("spin_num", spinNumber);
			eventParam.Add("type", GetSpinTypeString(slotInfo));
			eventParam.Add("tournament_id", null);
			eventParam.Add("tournament_place", null);
			RecordUpsightCustomEvent(auto_spin_started_event, eventParam);
		}

		public static void TrackSlotTurboSpinStarted(long totalBet, long spinNumber, SlotInfo slotInfo)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("bet", totalBet);
			eventParam.Add("spin_num", spinNumber);
			eventParam.Add("type", GetSpinTypeString(slotInfo));
			eventParam.Add("tournament_id", null);
			eventParam.Add("tournament_place", null);
			RecordUpsightCustomEvent(turbo_spin_started_event, eventParam);
		}

		public static void TrackSlotSpinCompleted(long totalBet, long totalWin, SlotInfo slotInfo)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("bet", totalBet);
			eventParam.Add("type", GetSpinTypeString(slotInfo));
			eventParam.Add("win", totalWin);
			eventParam.Add("tournament_id", null);
			eventParam.Add("tournament_place", null);
			RecordUpsightCustomEvent(spin_completed_event, eventParam);
		}

		public static void TrackSlotAutoSpinCompleted(long totalBet, long spinNumber, long totalWin, SlotInfo slotInfo)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("bet", totalBet);
			eventParam.Add("spin_num", spinNumber);
			eventParam.Add("type", GetSpinTypeString(slotInfo));
			eventParam.Add("win", totalWin);
			eventParam.Add("tournament_id", null);
			eventParam.Add("tournament_place", null);
			RecordUpsightCustomEvent(auto_spin_completed_event, eventParam);
		}

		public static void TrackSlotTurboSpinCompleted(long totalBet, long spinNumber, long totalWin, SlotInfo slotInfo)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("bet", totalBet);
			eventParam.Add("spin_num", spinNumber);
			eventParam.Add("type", GetSpinTypeString(slotInfo));
			eventParam.Add("win", totalWin);
			eventParam.Add("tournament_id", null);
			eventParam.Add("tournament_place", null);
			RecordUpsightCustomEvent(turbo_spin_completed_event, eventParam);
		}

		/// <summary>
		/// offer_duration_remaining is (expiry ms − now ms) / 1000, truncated by integer division.
		/// Expiry 1,000,065,500 with now 1,000,000,000 gives 65 seconds. An expired offer gives a
		/// negative value.
		/// </summary>
		public static void TrackSneakPeekStart(ApiSneakPeekData sneakPeekData)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("game", sneakPeekData.gameName);
			eventParam.Add("offer_duration", sneakPeekData.offerDuration);
			// Reading .Value on a null offerExpiryDate throws InvalidOperationException, so this
			// event needs an expiry date to be set.
			eventParam.Add("offer_duration_remaining", (sneakPeekData.offerExpiryDate.Value - TimeManager.UnixTimeInMs) / 1000);
			eventParam.Add("unlock_duration", sneakPeekData.unlockDuration);
			eventParam.Add("threshold", sneakPeekData.threshold);
			RecordUpsightCustomEvent(game_unlock_sneak_peek_start, eventParam);
		}

		/// <summary>
		/// Same as the start event plus start_ts, and subject to the same non-null offerExpiryDate
		/// requirement.
		/// </summary>
		public static void TrackSneakPeekSuccess(ApiSneakPeekData sneakPeekData)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("game", sneakPeekData.gameName);
			eventParam.Add("start_ts", sneakPeekData.timeOfferStarted);
			eventParam.Add("offer_duration", sneakPeekData.offerDuration);
			eventParam.Add("offer_duration_remaining", (sneakPeekData.offerExpiryDate.Value - TimeManager.UnixTimeInMs) / 1000);
			eventParam.Add("unlock_duration", sneakPeekData.unlockDuration);
			eventParam.Add("threshold", sneakPeekData.threshold);
			RecordUpsightCustomEvent(game_unlock_sneak_peek_success, eventParam);
		}

		/// <summary>
		/// Reports no remaining time. Instead it sends threshold_reached, the share of the
		/// threshold implied by progressPercentage.
		/// </summary>
		public static void TrackSneakPeekFailed(ApiSneakPeekData sneakPeekData)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("game", sneakPeekData.gameName);
			eventParam.Add("start_ts", sneakPeekData.timeOfferStarted);
			eventParam.Add("offer_duration", sneakPeekData.offerDuration);
			eventParam.Add("unlock_duration", sneakPeekData.unlockDuration);
			eventParam.Add("threshold", sneakPeekData.threshold);
			// Scales the percentage back to threshold units and truncates to a whole number. For
			// example, 40 percent of a threshold of 250 gives 100.
			eventParam.Add("threshold_reached", (long)((sneakPeekData.progressPercentage / 100f) * sneakPeekData.threshold));
			RecordUpsightCustomEvent(game_unlock_sneak_peek_failure, eventParam);
		}

		/// <summary>
		/// Rebuilt by every GetSpin2WinGames call, so it holds the game names of the most recent
		/// Spin2Win event only.
		/// </summary>
		public static List<string> s2wGameNamesList;

		/// <summary>
		/// The start event carries the promotion's eligibility limits from upsightData, the req_*
		/// fields. Success and failure omit them but add game_counter.
		/// </summary>
		public static void TrackSpin2WinStart(ApiSpin2WinData spin2WinData)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("name", spin2WinData.name);
			eventParam.Add("start_ts", spin2WinData.startTimestamp);
			eventParam.Add("end_ts", spin2WinData.endTimestamp);
			// GetSpin2WinGames replaces s2wGameNamesList as a side effect of building this string.
			eventParam.Add("game_list", GetSpin2WinGames(spin2WinData.games));
			eventParam.Add("spin_sum", spin2WinData.spinSum);
			eventParam.Add("qb_value", spin2WinData.qualifyingBetAmount);
			eventParam.Add("threshold", spin2WinData.totalSpinsThreshold);
			eventParam.Add("prize", spin2WinData.creditsAward);
			eventParam.Add("req_min_level", spin2WinData.upsightData.requiredMinLevel);
			eventParam.Add("req_max_level", spin2WinData.upsightData.requiredMaxLevel);
			eventParam.Add("req_min_bank", spin2WinData.upsightData.requiredMinBankroll);
			eventParam.Add("req_max_bank", spin2WinData.upsightData.requiredMaxBankroll);
			eventParam.Add("req_min_ltv", spin2WinData.upsightData.requiredMinLtv);
			eventParam.Add("req_max_ltv", spin2WinData.upsightData.requiredMaxLtv);
			eventParam.Add("req_min_reg_date", spin2WinData.upsightData.requiredMinRegDate);
			eventParam.Add("req_max_reg_date", spin2WinData.upsightData.requiredMaxRegDate);
			eventParam.Add("req_linking", spin2WinData.upsightData.requiredLinking);
			eventParam.Add("req_min_link_date", spin2WinData.upsightData.requiredMinLinkDate);
			eventParam.Add("req_max_link_date", spin2WinData.upsightData.requiredMaxLinkDate);
			eventParam.Add("req_min_last_purch", spin2WinData.upsightData.requiredMinLastPurch);
			eventParam.Add("req_max_last_purch", spin2WinData.upsightData.requiredMaxLastPurch);
			RecordUpsightCustomEvent(s2w_start_event, eventParam);
		}

		public static void TrackSpin2WinSuccess(ApiSpin2WinData spin2WinData)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("name", spin2WinData.name);
			eventParam.Add("start_ts", spin2WinData.startTimestamp);
			eventParam.Add("end_ts", spin2WinData.endTimestamp);
			eventParam.Add("game_list", GetSpin2WinGames(spin2WinData.games));
			eventParam.Add("game_counter", spin2WinData.gameSpinCounter);
			eventParam.Add("spin_sum", spin2WinData.spinSum);
			eventParam.Add("qb_value", spin2WinData.qualifyingBetAmount);
			eventParam.Add("threshold", spin2WinData.totalSpinsThreshold);
			eventParam.Add("prize", spin2WinData.creditsAward);
			RecordUpsightCustomEvent(s2w_success_event, eventParam);
		}

		public static void TrackSpin2WinFailed(ApiSpin2WinData spin2WinData)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("name", spin2WinData.name);
			eventParam.Add("start_ts", spin2WinData.startTimestamp);
			eventParam.Add("end_ts", spin2WinData.endTimestamp);
			eventParam.Add("game_list", GetSpin2WinGames(spin2WinData.games));
			eventParam.Add("game_counter", spin2WinData.gameSpinCounter);
			eventParam.Add("spin_sum", spin2WinData.spinSum);
			eventParam.Add("qb_value", spin2WinData.qualifyingBetAmount);
			eventParam.Add("threshold", spin2WinData.totalSpinsThreshold);
			eventParam.Add("prize", spin2WinData.creditsAward);
			RecordUpsightCustomEvent(s2w_fail_event, eventParam);
		}

		/// <summary>
		/// Unlike the start and success events, this one checks both expiry dates. A missing date
		/// is sent as a null remaining time instead of throwing.
		/// </summary>
		public static void TrackSneakPeekCancelled(ApiSneakPeekData sneakPeekData)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			long? offerExpiryDate = null;
			long? unlockExpiryDate = null;
			if (sneakPeekData.offerExpiryDate != null)
			{
				// Same arithmetic as TrackSneakPeekStart: milliseconds until expiry, divided by
				// 1000 and truncated to whole seconds.
				offerExpiryDate = (sneakPeekData.offerExpiryDate.Value - TimeManager.UnixTimeInMs) / 1000;
			}
			if (sneakPeekData.unlockExpiryDate != null)
			{
				unlockExpiryDate = (sneakPeekData.unlockExpiryDate.Value - TimeManager.UnixTimeInMs) / 1000;
			}

			eventParam.Add("game", sneakPeekData.gameName);
			eventParam.Add("start_ts", sneakPeekData.timeOfferStarted);
			eventParam.Add("offer_duration", sneakPeekData.offerDuration);
			eventParam.Add("offer_duration_remaining", offerExpiryDate);
			eventParam.Add("unlock_duration", sneakPeekData.unlockDuration);
			eventParam.Add("unlock_duration_remaining", unlockExpiryDate);
			eventParam.Add("threshold", sneakPeekData.threshold);
			// Same scaling as TrackSneakPeekFailed: progressPercentage / 100 × threshold,
			// truncated to a long.
			eventParam.Add("threshold_reached", (long)((sneakPeekData.progressPercentage / 100f) * sneakPeekData.threshold));
			eventParam.Add("reason", sneakPeekData.reason);
			RecordUpsightCustomEvent(game_unlock_sneak_peek_cancelled, eventParam);
		}

		/// <summary>
		/// The only parameter is "type", which records whether the sneak-peek modal was maximized
		/// or minimized.
		/// </summary>
		public static void TrackSneakPeekViewModal(bool maximize)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("type", maximize ? "maximize" : "minimize");
			RecordUpsightCustomEvent(game_unlock_sneak_peek_view_modal, eventParam);
		}

		/// <summary>
		/// Sends an empty parameter dictionary rather than null, unlike the loyalty info events
		/// below.
		/// </summary>
		public static void TrackHelpMenuOpenedEvent()
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			RecordUpsightCustomEvent(game_menu_event, eventParam);
		}

		public static void TrackRateUsNegativeFeedback(string feedback)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("feedback", feedback);
			RecordUpsightCustomEvent(rate_us_negative_feedback, eventParam);
		}

		public static void TrackRateUsPositiveRate(long creditsGained)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("credits", creditsGained);
			RecordUpsightCustomEvent(rate_us_positive_rate, eventParam);
		}

		public static void TrackRateUsPositiveNoRate()
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			RecordUpsightCustomEvent(rate_us_positive_close, eventParam);
		}

		public static void TrackRateUsNegativeNoFeedback()
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			RecordUpsightCustomEvent(rate_us_negative_close, eventParam);
		}

		/// <summary>
		/// NAG and STANDARD set "type". Any other source sends the event with an empty dictionary.
		/// </summary>
		public static void LoyaltyViewFormEvent(LoyaltyLinkSource type)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			switch (type)
			{
				case LoyaltyLinkSource.NAG:
					eventParam.Add("type", "nag");
					break;
				case LoyaltyLinkSource.STANDARD:
					eventParam.Add("type", purchase_event_type_standard);
					break;
			}
			RecordUpsightCustomEvent(loyalty_view_form_event, eventParam);
		}

		public static void LoyaltyLinkSuccess(long creditsReceived)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add("credits", creditsReceived.ToString());
			RecordUpsightCustomEvent(loyalty_link_success, eventParam);
		}

		/// <summary>
		/// These three loyalty events pass null as their parameters, so the bridge receives no
		/// dictionary at all.
		/// </summary>
		public static void LoyaltyLinkFailure()
		{
			RecordUpsightCustomEvent(loyalty_link_failure, null);
		}

		public static void LoyaltyAccountInfo()
		{
			RecordUpsightCustomEvent(loyalty_account_info, null);
		}

		public static void LoyaltyPurchaseInfo()
		{
			RecordUpsightCustomEvent(loyalty_purchase_info, null);
		}

		/// <summary>
		/// The enabled flag is sent as a boolean under the key "sound", the same string that names
		/// the event.
		/// </summary>
		public static void TrackSoundToggleEvent(bool soundEnabled)
		{
			Dictionary<string, object> eventParam = new Dictionary<string, object>();
			eventParam.Add(sound_toggle_event, soundEnabled);
			RecordUpsightCustomEvent(sound_toggle_event, eventParam);
		}

		/// <summary>
		/// The four attribute setters forward straight to the bridge with no standalone-build
		/// check. Attributes are typed by which wrapper is called, so calling the string wrapper
		/// sets a string attribute even for numeric values.
		/// </summary>
		public static void UpdateUpsightUserAttributeBool(string attributeKey, bool attributeValue)
		{
			UpsightBridge.setUserAttributeBool(attributeKey, attributeValue);
		}

		public static void UpdateUpsightUserAttributeInt(string attributeKey, int attributeValue)
		{
			UpsightBridge.setUserAttributeInt(attributeKey, attributeValue);
		}

		public static void UpdateUpsightUserAttributeFloat(string attributeKey, float attributeValue)
		{
			UpsightBridge.setUserAttributeFloat(attributeKey, attributeValue);
		}

		public static void UpdateUpsightUserAttributeString(string attributeKey, string attributeValue)
		{
			UpsightBridge.setUserAttributeString(attributeKey, attributeValue);
		}

		/// <summary>
		/// Every event passes through here. Adding logging, filtering or a standalone guard in this
		/// method would cover all the Track methods at once.
		/// </summary>
		private static void RecordUpsightCustomEvent(string eventType, Dictionary<string, object> eventParams)
		{
			UpsightBridge.recordCustomEvent(eventType, eventParams);
		}

		/// <summary>
		/// Checks premium first, then promo, then sneak-peek unlock, and falls back to "standard".
		/// A game flagged both premium and promo reports "premium".
		/// </summary>
		private static string GetSpinTypeString(SlotInfo slotInfo)
		{
			if (slotInfo.IsPremiumGame)
			{
				return "premium";
			}
			if (slotInfo.IsPromo)
			{
				return "promo";
			}
			// Looks the game up by AdminName in SneakPeekManager, so the result depends on the
			// current unlock state at the time of the spin.
			if (SneakPeekManager.IsGameUnlockedBySneakPeek(slotInfo.AdminName))
			{
				return "sneak_peek";
			}
			return purchase_event_type_standard;
		}

		/// <summary>
		/// Collects the game names into s2wGameNamesList and renders them as a brace-wrapped,
		/// quoted, comma-separated string. Games "A" and "B" become {"A","B"}, and an empty list
		/// becomes {""}.
		/// </summary>
		private static string GetSpin2WinGames(List<ApiSpin2WinGameData> games)
		{
			s2wGameNamesList = new List<string>();
			foreach (ApiSpin2WinGameData game in games)
			{
				s2wGameNamesList.Add(game.name);
			}

			// The doubled braces in the format string are escapes for literal { and }. Joining
			// with "\",\"" places a closing quote, comma and opening quote between names.
			return string.Format("{{\"{0}\"}}", string.Join("\",\"", s2wGameNamesList.ToArray()));
		}
	}
}
