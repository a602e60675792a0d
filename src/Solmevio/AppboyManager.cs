using Appboy;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Solmevio
{
    /// <summary>
    /// Static wrapper that turns game actions into Braze (Appboy) custom events, purchases and user
    /// attributes; it only formats values and hands them to AppboyBinding.
    /// </summary>
    static class AppboyManager
    {
        private const string level_up_event = "level_up";
        private const string enter_game_event = "enter_game";
        private const string collect_bonus_event = "collect_bonus";
        private const string loyalty_link_success = "loyalty_link_success";
        private const string loyalty_link_failure = "loyalty_link_failure";

        /// <summary>
        /// Tracks the completion of a product purchase
        /// </summary>
        /// <param name="displayReason">The reason that buy credits modal was displayed.</param>
        /// <param name="productPurchased">Product purchased.</param>
        /// <param name="bankroll">Bankroll amount.</param>
        /// <param name="level">Current user level.</param>
        /// <param name="success">If set to <c>true</c> was successful.</param>
        public static void TrackPurchaseCompletion(BuyCreditsDisplayReason displayReason, StoreProduct productPurchased, long bankroll, int level, bool success)
        {
            // Failed purchases produce nothing here, so a call with success false reports no event
            // at all.
            if (success)
            {
                // Product prices are held as whole cents, so 499 becomes 4.99 before it is sent as
                // a USD amount.
                double price = productPurchased.price / 100.0;
                String platform;
                // A display reason not listed below leaves this empty, so the product name ends in
                // "iOS - " or "Android - " with nothing after it.
                String storeLocation = string.Empty;
                switch (displayReason)
                {
                    case BuyCreditsDisplayReason.LOYALTY:
                        storeLocation = "Loyalty";
                        break;
                    case BuyCreditsDisplayReason.OUT_OF_CREDITS:
                        storeLocation = "OOC";
                        break;
                    // Both ways of reaching the hot offer are reported under the same store
                    // location.
                    case BuyCreditsDisplayReason.HOT_OFFER_CLICK:
                    case BuyCreditsDisplayReason.HOT_OFFER_POP_UP:
                        storeLocation = "Hot Offer";
                        break;
                    case BuyCreditsDisplayReason.STANDARD:
                        storeLocation = "Standard";
                        break;
                }

                // Any platform other than the iPhone player, including the editor and desktop
                // builds, is reported as Android.
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // The platform and store location are sent as the product identifier, so
                    // purchases are grouped by where they came from, not by SKU.
                    platform = "iOS - " + storeLocation;
                }
                else
                {
                    platform = "Android - " + storeLocation;
                }

                var parameters = new Dictionary<string, object>();
                // The bankroll is cut to 32 bits, so a balance above 2,147,483,647 wraps around
                // and is sent as a wrong value.
                parameters.Add("bankroll", (int)bankroll);
                // The level is sent as text here but as an int in the level user attribute, so the
                // two should not be compared by type.
                parameters.Add("level", level.ToString());
                parameters.Add("credits", productPurchased.TotalCredits);

                // The quantity is always 1, and the currency is always USD whatever the store
                // currency was.
                AppboyBinding.LogPurchase(platform, "USD", (decimal)price, 1, parameters);
            }
        }
        /// <summary>
        /// Tracks the user level up event
        /// </summary>
        /// <param name="creditsReceived">Credits received.</param>
        /// <param name="bankroll">Bankroll amount.</param>
        /// <param name="level">Current user level.</param>
        public static void TrackLevelUp(long creditsReceived, long bankroll, int level)
        {
            var parameters = new Dictionary<string, object>();
            // This is the same 32-bit cast as in the purchase event, so a large bankroll wraps the
            // same way.
            parameters.Add("bankroll", (int)bankroll);
            parameters.Add("level", level.ToString());

            // The credits received are not included in the event payload.
            RecordAppboyCustomEvent(level_up_event, parameters);
        }
        /// <summary>
        /// Tracks the slot enter event
        /// </summary>
        /// <param name="slotInfo">Slot info.</param>
        /// <param name="source">Source the user entered the game from.</param>
        public static void TrackEnterSlotGame(SlotInfo slotInfo, EnterGameSource source)
        {
            var parameters = new Dictionary<string, object>();
            parameters.Add("source", TelemetryManager.EnterGameSourceString(source));
            // The game is identified by its admin name, not by the name shown to the player.
            parameters.Add("game_name", slotInfo.AdminName);
            RecordAppboyCustomEvent(enter_game_event, parameters);
        }
        /// <summary>
        /// Tracks the bonus collected event
        /// </summary>
        /// <param name="creditsReceived">Credits received.</param>
        /// <param name="minimumCollectionPeriod">Minimum collection period in seconds.</param>
        /// <param name="actualCollectionPeriod">Actual collection period in seconds.</param>
        public static void TrackBonusCollected(long creditsReceived, long minimumCollectionPeriod, long actualCollectionPeriod)
        {
            var parameters = new Dictionary<string, object>();
            parameters.Add("min_period", minimumCollectionPeriod);
            parameters.Add("actual_period", actualCollectionPeriod);
            // The multiplier is a fixed 1, whatever bonus multiplier may have applied.
            parameters.Add("multiplier", 1);
            parameters.Add("credits", creditsReceived);

            RecordAppboyCustomEvent(collect_bonus_event, parameters);
        }
        /// <summary>
        /// Tracks a successful loyalty account link.
        /// </summary>
        /// <param name="creditsReceived">Credits received.</param>
        public static void LoyaltyLinkSuccess(long creditsReceived)
        {
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            // Credits are sent as text here, while the bonus event sends them as a number.
            eventParameters.Add("credits", creditsReceived.ToString());
            RecordAppboyCustomEvent(loyalty_link_success, eventParameters);
        }
        /// <summary>
        /// Tracks a failed loyalty account link.
        /// </summary>
        public static void LoyaltyLinkFailure()
        {
            // The event carries no properties, so any failure reason is not recorded.
            RecordAppboyCustomEvent(loyalty_link_failure, null);
        }
        /// <summary>
        /// Updates the appboy user identifier.
        /// </summary>
        /// <param name="userId">User identifier.</param>
        public static void UpdateAppboyUserId(string userId)
        {
            // TelemetryManager.UpdateUserId passes null here when it has no user ID.
            AppboyBinding.ChangeUser(userId);
        }
        /// <summary>
        /// Updates the appboy email.
        /// </summary>
        /// <param name="emailAddress">Email address.</param>
        public static void UpdateAppboyEmail(string emailAddress)
        {
            AppboyBinding.SetUserEmail(emailAddress);
        }
        /// <summary>
        /// Updates the appboy user attribute.
        /// </summary>
        /// <param name="attributeKey">Attribute key.</param>
        /// <param name="attributeValue">Attribute value.</param>
        public static void UpdateAppboyUserAttribute(string attributeKey, bool attributeValue)
        {
            AppboyBinding.SetCustomUserAttribute(attributeKey, attributeValue);
        }
        /// <summary>
        /// Updates the appboy user attribute.
        /// </summary>
        /// <param name="attributeKey">Attribute key.</param>
        /// <param name="attributeValue">Attribute value.</param>
        public static void UpdateAppboyUserAttribute(string attributeKey, int attributeValue)
        {
            AppboyBinding.SetCustomUserAttribute(attributeKey, attributeValue);
        }
        /// <summary>
        /// Updates the appboy user attribute.
        /// </summary>
        /// <param name="attributeKey">Attribute key.</param>
        /// <param name="attributeValue">Attribute value.</param>
        public static void UpdateAppboyUserAttribute(string attributeKey, float attributeValue)
        {
            AppboyBinding.SetCustomUserAttribute(attributeKey, attributeValue);
        }
        /// <summary>
        /// Updates the appboy user attribute.
        /// </summary>
        /// <param name="attributeKey">Attribute key.</param>
        /// <param name="attributeValue">Attribute value.</param>
        public static void UpdateAppboyUserAttribute(string attributeKey, string attributeValue)
        {
            AppboyBinding.SetCustomUserAttribute(attributeKey, attributeValue);
        }
        /// <summary>
        /// Updates the appboy user attribute to seconds from epoch.
        /// </summary>
        /// <param name="attributeKey">Attribute key.</param>
        /// <param name="attributeValue">Attribute value.</param>
        public static void UpdateAppboyUserAttributeToSecondsFromEpoch(string attributeKey, int attributeValue)
        {
            // The value is seconds since the epoch as a 32-bit int, so callers must convert from
            // milliseconds and narrow it first.
            AppboyBinding.SetCustomUserAttributeToSecondsFromEpoch(attributeKey, attributeValue);
        }

        /// <summary>
        /// Records an Appboy custom event.
        /// </summary>
        /// <param name="eventType">Event type.</param>
        /// <param name="eventParams">Event parameters.</param>
        private static void RecordAppboyCustomEvent(string eventType, Dictionary<string, object> eventParams)
        {
            AppboyBinding.LogCustomEvent(eventType, eventParams);
        }
    }
}
