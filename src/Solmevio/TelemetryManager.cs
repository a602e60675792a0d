using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using RENNOTIA.Foundation.Slot;

namespace Solmevio
{
    /// <summary>
    /// Central point for telemetry. Each action is sent to the services that take it, such as
    /// Upsight, Appboy or Adjust, and user attributes stay in step. Many parameters are accepted
    /// but not forwarded, so callers keep one signature whichever services use them.
    /// </summary>
    public class TelemetryManager : LazyPersistentSingleton<TelemetryManager>
    {
        private SlotEventListener serverEventListener;

        /// <summary>
        /// The listener lives on the singleton instance, so using this property creates the
        /// instance if it does not exist yet.
        /// </summary>
        private static SlotEventListener ServerEventListener
        {
            get
            {
                return Instance.serverEventListener;
            }
            set
            {
                Instance.serverEventListener = value;
            }
        }

        #region Startup methods

        /// <summary>
        /// Ends the current session when the application quits.
        /// </summary>
        void OnApplicationQuit()
        {
            // This tidies up the server event subscription on quit. No analytics session call is
            // made here.
            EndSession();
        }

        /// <summary>
        /// Sets up upsight
        /// </summary>
        public static void Startup()
        {
            UpsightManager.Setup();
        }

        /// <summary>
        /// Subscribes to server events once the login is complete.
        /// </summary>
        public static void LoginComplete()
        {
            // A second login replaces the field without removing the earlier listener, so that
            // listener stays in the dispatcher.
            ServerEventListener = new SlotEventListener(SlotEventTypes.SERVER_EVENT, HandleServerEvent, null);
            // After this, every server event reaches HandleServerEvent until EndSession removes
            // it.
            ServerEventListener.AddToDispatcher();
        }


        /// <summary>
        /// Called when all casino data should be available
        /// </summary>
        public static void RetrievedCasinoData() 
        {
            // Initialize Adjust for the P4F campaign events.
            AdjustSDK.InitTokens();
            
            // Send the adjust start event.
            AdjustSDK.P4FStartEvent();
        }


        /// <summary>
        /// ends the current session following an explicit logout
        /// </summary>
        private static void EndSession()
        {
            // Guards the case where no login completed and nothing was subscribed.
            if (ServerEventListener != null)
            {
                ServerEventListener.RemoveFromDispatcher();
            }
            ServerEventListener = null;
        }

        /// <summary>
        /// Handle cash change events.
        /// </summary>
        /// <param name="e">event to handle</param>
        private static void HandleServerEvent(SlotEvent e)
        {
            // The direct cast assumes the dispatcher sends only SlotEventServerEvent for
            // SERVER_EVENT; any other type throws InvalidCastException.
            SlotEventServerEvent se = (SlotEventServerEvent)e;

            if ( se.serverEvent == ServerEventType.CREDITS_CHANGE )
            {
                // The bankroll is read from PlayerInfo instead of the event, so the attribute
                // shows whatever PlayerInfo holds at this moment.
                UpdateBankroll(PlayerInfo.Credits);
            }
        }

        #endregion

        #region Account Actions

        /// <summary>
        /// Tracks when the user lands on the login screen
        /// </summary>
        public static void TrackViewLogin()
        {
            UpsightManager.TrackViewLogin();
        }

        /// <summary>
        /// Tracks a successful login
        /// </summary>
        public static void TrackLoginSuccess()
        {
            UpsightManager.TrackLoginSuccess();
        }

        /// <summary>
        /// Tracks a failed login
        /// </summary>
        public static void TrackLoginFailure()
        {
            UpsightManager.TrackLoginFailure();
        }

        /// <summary>
        /// Tracks when the user views the registration screen
        /// </summary>
        public static void TrackViewRegistration()
        {
            UpsightManager.TrackViewRegistration();
        }

        /// <summary>
        /// Tracks a successful registration
        /// </summary>
        /// <param name="locationString">Location string.</param>
        public static void TrackRegistrationSuccess(bool newRegister, string locationString)
        {
            // The newRegister and locationString arguments are ignored; Upsight always gets true
            // and an empty location.
            UpsightManager.TrackRegistrationSuccess(true, string.Empty);
            AdjustSDK.P4FRegisterEvent();
        }

        /// <summary>
        /// Tracks a failed registration
        /// </summary>
        public static void TrackRegistrationFailure()
        {
            UpsightManager.TrackRegistrationFailure();
        }

        /// <summary>
        /// Tracks when the user requests a password reset
        /// </summary>
        public static void TrackForgotPassword()
        {
            UpsightManager.TrackForgotPassword();
        }


        #endregion

        #region Store Actions

        /// <summary>
        /// Tracks when the buy credits modal is opened
        /// </summary>
        /// <param name="displayReason">The reason why store preview is being displayed.</param>
        /// <param name="storeInfo">The info for the store</param>
        /// <param name="gameName">The name of the game the user is on</param>
        public static void TrackOpenStore(BuyCreditsDisplayReason displayReason, StoreInfo storeInfo, string gameName = null)
        {
            UpsightManager.TrackOpenStore(displayReason, storeInfo, gameName);
        }

        /// <summary>
        /// The user has selected a item in the store
        /// </summary>
        /// <param name="displayReason">The reason why the store is being displayed.</param>
        /// <param name="storeInfo">The info for the store</param>
        /// <param name="storeProduct">The selected product.</param>
        /// <param name="gameName">The name of the game the user is on</param>
        public static void TrackSelectStoreItem(BuyCreditsDisplayReason displayReason, StoreInfo storeInfo, StoreProduct storeProduct, string gameName = null)
        {
            UpsightManager.TrackSelectItem(displayReason, storeInfo, storeProduct, gameName);
        }

        /// <summary>
        /// Tracks the variant of the Hot offer being shown
        /// </summary>
        /// <param name="hotOfferProduct">The Hot offer variant tha is being viewed.</param>
        /// <param name="manuallySelected">If set to <c>true</c> the user manually selected this item.</param>
        public static void TrackShowHotOfferModal(StoreProduct hotOfferProduct, bool manuallySelected)
        {
            UpsightManager.TrackShowHotOfferModal(hotOfferProduct, manuallySelected);
        }

        /// <summary>
        /// Tracks the hot offer purchase attempts
        /// </summary>
        /// <param name="hotOfferProduct">The Hot offer variant tha is being viewed.</param>
        /// <param name="manuallySelected">If set to <c>true</c> manually selected.</param>
        public static void TrackStartHotOfferPurchase(StoreProduct hotOfferProduct, bool manuallySelected)
        {
            UpsightManager.TrackStartHotOfferPurchase(hotOfferProduct, manuallySelected);
        }

        /// <summary>
        /// Tracks when the user makes a purchase and it is successful
        /// </summary>
        /// <param name="purchasedProduct">Inforamtion on the item purchased.</param>
        /// <param name="storeInfo">The store info.</param>
        /// <param name="gameName">The name of the game the user is on</param>
        /// <param name="transactionID">The transaction identifier from Google/Apple (pass in null for Web purchases)</param>
        public static void TrackPurchaseSuccess(BuyCreditsDisplayReason displayReason, StoreProduct purchasedProduct, StoreInfo storeInfo, string gameName, string transactionID)
        {
            // Purchases made while not logged in reach none of the services.
            if (PlayerInfo.IsLoggedIn)
            {
                // NOTE - This tracks purchase completion via the Adjust In App Purchase event
                AdjustSDK.IAPEvent(purchasedProduct.price, "USD", transactionID);

                UpsightManager.TrackPurchaseSuccess(displayReason, storeInfo, purchasedProduct, gameName);
                // The bankroll and level come from PlayerInfo at report time, not from values
                // passed in.
                AppboyManager.TrackPurchaseCompletion(displayReason, purchasedProduct, PlayerInfo.Credits, PlayerInfo.Level, true);
            }
        }

        /// <summary>
        /// Tracks when the user makes a purchase and it fails
        /// </summary>
        /// <param name="failureReason">The reason the purchase failed.</param>
        /// <param name="purchasedProduct">Inforamtion on the item purchased.</param>
        /// <param name="storeInfo">The HotOffer or Cashier.</param>
        public static void TrackPurchaseFailure(BuyCreditsDisplayReason displayReason, PurchaseFailureReason failureReason, StoreProduct purchasedProduct, StoreInfo storeInfo, string gameName, string transactionID)
        {
            if (PlayerInfo.IsLoggedIn)
            {
                UpsightManager.TrackPurchaseFailure(displayReason, failureReason, storeInfo, purchasedProduct, gameName);
                // AppboyManager ignores calls with success false, so failures reach Upsight only.
                AppboyManager.TrackPurchaseCompletion(displayReason, purchasedProduct, PlayerInfo.Credits, PlayerInfo.Level, false);
            }
        }

        #endregion

        #region Bonus Actions

        /// <summary>
        /// Tracks when a hourly tip was collected
        /// </summary>
        /// <param name="value">The number of chips received.</param>
        /// <param name="bankRoll">User's bankroll after adding the credits from the bonus.</param>
        /// <param name="playerLevel">User's level after collecting the bonus</param>
        /// <param name="newWaitTime">The new wait time after collecting the bonus.</param>
        /// <param name="timeSinceLastCollection">The time between bonus collections (it may have elapsed on the backend before the user claimed)</param>
        public static void TrackBonusCollected(long value, long bankRoll, int playerLevel, long newWaitTime, long timeSinceLastCollection)
        {
            // The bankroll and player level are accepted but not forwarded.
            UpsightManager.TrackBonusCollected(value, newWaitTime, timeSinceLastCollection);
        }

        #endregion

        #region Promo Code Actions

        /// <summary>
        /// Tracks when the user successfully redeems a promo code
        /// </summary>
        /// <param name="promoCode">The name of the promo code.</param>
        /// <param name="promoName">Name of the promo provided by the backend.</param>
        /// <param name="creditsReceived">The number of chips received.</param>
        /// <param name="bankRoll">User's bankroll after adding the credits from the promo code.</param>
        public static void TrackPromoCodeRedeemed(string promoCode, string promoName, long creditsReceived, long bankRoll, string redeemType)
        {
            // The bank roll and redeem type are not forwarded.
            UpsightManager.TrackPromoCodeRedeemed(promoCode, promoName, creditsReceived);
        }

        /// <summary>
        /// Tracks when a user failed to redeem a promo code
        /// </summary>
        public static void TrackPromoCodeFailure()
        {
            UpsightManager.TrackPromoCodeFailed();
        }

        /// <summary>
        /// Tracks when the user levels up in the game
        /// </summary>
        /// <param name="creditsReceived">Credits received.</param>
        public static void TrackLevelUp(long creditsReceived)
        {
            // Appboy is sent the level after the level-up was applied to PlayerInfo, and the level
            // attribute is refreshed afterwards.
            AppboyManager.TrackLevelUp(creditsReceived, PlayerInfo.Credits, PlayerInfo.Level);
            UpsightManager.TrackLevelUp(creditsReceived);
            UpdateUserLevel(PlayerInfo.Level);
        }

        #endregion

        #region Slot Actions

        /// <summary>
        /// Tracks the Slot play event
        /// </summary>
        /// <param name="info">The slot info that was played.</param>
        /// <param name="source">The source of how the user entered the game.</param>
        public static void TrackEnterGame(SlotInfo info, EnterGameSource source)
        {
            // Guest entries send an extra guest-start event in addition to the normal enter-game
            // event.
            if (source == EnterGameSource.GUEST)
            {
                UpsightManager.TrackGuestPlayStart(info, source);
            }
            UpsightManager.TrackEnterSlotGame(info, source);
            AppboyManager.TrackEnterSlotGame(info, source);
        }

        /// <summary>
        /// Tracks the Slot exit event
        /// </summary>
        public static void TrackExitGame()
        {
            UpsightManager.TrackExitSlotGame();
        }

        /// <summary>
        /// Tracks when a slot spin is started
        /// </summary>
        /// <param name="totalBet">Total bet.</param>
        /// <param name="bankRoll">Bank roll after the bet is placed</param>
        /// <param name="game">Game info.</param>
        /// <param name="playerExperience">Player experience points after spin is complete.</param>
        /// <param name="playerLevel">Player level after spin is complete.</param>
        public static void TrackSlotSpinStarted(long totalBet, long bankRoll, SlotInfo game, long playerExperience, int playerLevel)
        {
            UpsightManager.TrackSlotSpinStarted(totalBet, game);
        }

        /// <summary>
        /// Tracks that a auto spin was started
        /// </summary>
        /// <param name="totalBet">Total bet.</param>
        /// <param name="spinNumber">Spin number.</param>
        /// <param name="game">Game info.</param>
        public static void TrackAutoSpinStarted(long totalBet, long spinNumber, SlotInfo game)
        {
            UpsightManager.TrackSlotAutoSpinStarted(totalBet, spinNumber, game);
        }

        /// <summary>
        /// Tracks that a turbo spin was started
        /// </summary>
        /// <param name="totalBet">Total bet.</param>
        /// <param name="spinNumber">Spin number.</param>
        /// <param name="game">Game info.</param>
        public static void TrackTurboSpinStarted(long totalBet, long spinNumber, SlotInfo game)
        {
            UpsightManager.TrackSlotTurboSpinStarted(totalBet, spinNumber, game);
        }

        /// <summary>
        /// Tracks when a slot spin has been completed
        /// </summary>
        /// <param name="totalBet">Total bet.</param>
        /// <param name="totalWin">Total win.</param>
        /// <param name="bankRoll">Bank roll.</param>
        /// <param name="game">Game info.</param>
        /// <param name="playerExperience">Player experience.</param>
        /// <param name="playerLevel">Player level.</param>
        /// <param name="levelUp">If set to <c>true</c> the player leveled up on this spin.</param>
        public static void TrackSlotSpinCompleted(long totalBet, long totalWin, long bankRoll, SlotInfo game, long playerExperience, int playerLevel, bool levelUp)
        {
            UpsightManager.TrackSlotSpinCompleted(totalBet, totalWin, game);
        }

        /// <summary>
        /// Tracks when an auto spin is completed
        /// </summary>
        /// <param name="totalBet">Total bet.</param>
        /// <param name="totalWin">Total win.</param>
        /// <param name="spinNumber">Spin number.</param>
        /// <param name="game">Game info.</param>
        public static void TrackAutoSpinCompleted(long totalBet, long totalWin, long spinNumber, SlotInfo game)
        {
            UpsightManager.TrackSlotAutoSpinCompleted(totalBet, spinNumber, totalWin, game);
        }

        /// <summary>
        /// Tracks when a turbo spin is completed
        /// </summary>
        /// <param name="totalBet">Total bet.</param>
        /// <param name="totalWin">Total win.</param>
        /// <param name="spinNumber">Spin number.</param>
        /// <param name="game">Game info.</param>
        public static void TrackTurboSpinCompleted(long totalBet, long totalWin, long spinNumber, SlotInfo game)
        {
            UpsightManager.TrackSlotTurboSpinCompleted(totalBet, spinNumber, totalWin, game);
        }

        /// <summary>
        /// Tracks when a spin as completed as part of a special bonus. This event is only triggered when a 
        /// previous spin triggered a special bonus.
        /// </summary>
        /// <param name="totalBet">Total bet.</param>
        /// <param name="totalWin">Total win.</param>
        /// <param name="bankRoll">Bank roll.</param>
        /// <param name="game">Game info.</param>
        /// <param name="playerExperience">Player experience.</param>
        /// <param name="playerLevel">Player level.</param>
        /// <param name="levelUp">If set to <c>true</c> the player leveled up on this spin.</param>
        public static void TrackSlotSpecialAward(long totalBet, long totalWin, long bankRoll, SlotInfo game, long playerExperience, int playerLevel, bool levelUp)
        {
        }

        /// <summary>
        /// Track the sneak peek start event
        /// </summary>
        /// <param name="sneakPeekData">Sneak peek properties</param>
        public static void TrackSneakPeekStart(ApiSneakPeekData sneakPeekData)
        {
            UpsightManager.TrackSneakPeekStart(sneakPeekData);
        }

        public static void TrackSneakPeekSuccess(ApiSneakPeekData sneakPeekData)
        {
            UpsightManager.TrackSneakPeekSuccess(sneakPeekData);
        }

        public static void TrackSneakPeekFailed(ApiSneakPeekData sneakPeekData)
        {
            UpsightManager.TrackSneakPeekFailed(sneakPeekData);
        }

        public static void TrackSneakPeekCancelled(ApiSneakPeekData sneakPeekData)
        {
            UpsightManager.TrackSneakPeekCancelled(sneakPeekData);
        }

        public static void TrackSneakPeekViewModal(bool maximize)
        {
            UpsightManager.TrackSneakPeekViewModal(maximize);
        }

        #endregion

        #region Help Events

        public static void TrackOpenHelpMenu()
        {
            UpsightManager.TrackHelpMenuOpenedEvent();
        }

        #endregion

        #region Rate Us Events
        /// <summary>
        /// These Rate Us events are accepted but reported nowhere.
        /// </summary>
        public static void TrackRateUsReward(int credits) { }
        public static void TrackRateUsSelectYes() { }
        public static void TrackRateUsSelectNo() { }
        public static void TrackRateUsPositiveRate(int creditsAwarded)
        {
            UpsightManager.TrackRateUsPositiveRate(creditsAwarded);
        }
        public static void TrackRateUsPositiveNoRate()
        {
            UpsightManager.TrackRateUsPositiveNoRate();
        }
        public static void TrackRateUsNegativeNoFeedback()
        {
            UpsightManager.TrackRateUsNegativeNoFeedback();
        }
        public static void TrackRateUsNegativeFeedback(string feedback)
        {
            UpsightManager.TrackRateUsNegativeFeedback(feedback);
        }
        public static void TrackRateUsDontAsk() { }

        #endregion

        #region Loyalty Events
        public static void TrackLoyaltyViewForm(LoyaltyLinkSource type)
        {
            UpsightManager.LoyaltyViewFormEvent(type);
        }

        /// <summary>
        /// The error message is not forwarded on failure, and only Upsight is told; AppboyManager's
        /// loyalty events are not called.
        /// </summary>
        public static void TrackLoyaltyLinkingEvent(bool successBool, long creditsReceived, string errorMessage = null)
        {
            if (successBool)
            {
                UpsightManager.LoyaltyLinkSuccess(creditsReceived);
            }
            else
            {
                UpsightManager.LoyaltyLinkFailure();
            }
        }

        public static void TrackLoyaltyInfoEvent(bool successBool, string errorMessage = null)
        {
            // A failed info lookup is not reported.
            if (successBool)
            {
                UpsightManager.LoyaltyAccountInfo();
            }
        }
        #endregion

        #region Options
        public static void TrackSoundToggleEvent(bool soundEnabled)
        {
            UpsightManager.TrackSoundToggleEvent(soundEnabled);
        }

        #endregion

        #region Asset Bundles
        public static void TrackAssetBundleDownloaded(string bundleName, DateTime bundleDownloadStartTime, DateTime totalDownloadStartTime, bool success, bool cancelled)
        {
        }

        #endregion


        #region Update methods

        /// <summary>
        /// Updates the upsight user identifier.
        /// </summary>
        /// <param name="userId">User identifier.</param>
        public static void UpdateUserId(string userId)
        {
            string fullUserId = null;

            // A null or empty ID stays null instead of becoming the padding alone; both services
            // are then given null.
            if (!string.IsNullOrEmpty(userId))
            {
                // The CasinoInfo prefix keeps these IDs apart from other user IDs the services may
                // hold.
                fullUserId = CasinoInfo.UserPadding + userId;
            }
            
            UpsightManager.UpdateUpsightUserAttributeString("user_id", fullUserId);
            AppboyManager.UpdateAppboyUserId(fullUserId);
        }

        /// <summary>
        /// Updates the upsight user name.
        /// </summary>
        /// <param name="userName">User name.</param>
        public static void UpdateUserName(string userName)
        {
            UpsightManager.UpdateUpsightUserAttributeString("user_name", userName);
        }

        /// <summary>
        /// Updates the user level.
        /// </summary>
        /// <param name="level">Level.</param>
        public static void UpdateUserLevel(int level)
        {
            UpsightManager.UpdateUpsightUserAttributeInt("level", level);
            AppboyManager.UpdateAppboyUserAttribute("level", level);
        }

        /// <summary>
        /// Updates the experience of the user.
        /// </summary>
        /// <param name="xp">Xp.</param>
        public static void UpdateUserExperience(long xp)
        {
            // XP is sent as text to both services, which keeps the full 64-bit value.
            UpsightManager.UpdateUpsightUserAttributeString("xp", xp.ToString());
            AppboyManager.UpdateAppboyUserAttribute("xp", xp.ToString());
        }

        /// <summary>
        /// Updates the bankroll of the user.
        /// </summary>
        /// <param name="bankroll">Bankroll.</param>
        public static void UpdateBankroll(long bankroll)
        {
            UpsightManager.UpdateUpsightUserAttributeString("bankroll", bankroll.ToString());
            // Upsight keeps the full value as text. Appboy gets an int while the value fits, and a
            // float above int.MaxValue, which keeps the magnitude but may lose precision.
            if (bankroll > int.MaxValue)
            {
                AppboyManager.UpdateAppboyUserAttribute("bankroll", (float)bankroll);
            }
            else
            {
                AppboyManager.UpdateAppboyUserAttribute("bankroll", (int)bankroll);
            }
        }

        /// <summary>
        /// Updates the user is payer property.
        /// </summary>
        /// <param name="isPayer">If set to <c>true</c> is payer.</param>
        public static void UpdateUserIsPayer(bool isPayer)
        {
            UpsightManager.UpdateUpsightUserAttributeBool("is_payer", isPayer);
        }

        /// <summary>
        /// Updates the user is guest.
        /// </summary>
        /// <param name="isGuest">If set to <c>true</c> is guest.</param>
        public static void UpdateUserIsGuest(bool isGuest)
        {
            UpsightManager.UpdateUpsightUserAttributeBool("is_guest", isGuest);
        }

        /// <summary>
        /// Updates the user is tester.
        /// </summary>
        /// <param name="isTester">If set to <c>true</c> is tester.</param>
        public static void UpdateUserIsTester(bool isTester)
        {
            UpsightManager.UpdateUpsightUserAttributeBool("is_tester", isTester);
        }

        /// <summary>
        /// Updates the user email address.
        /// </summary>
        /// <param name="emailAddress">Email address.</param>
        public static void UpdateUserEmail(string emailAddress)
        {
            UpsightManager.UpdateUpsightUserAttributeString("email_address", emailAddress);
            AppboyManager.UpdateAppboyEmail(emailAddress);
        }

        /// <summary>
        /// Updates the total real money purchases the user has made
        /// </summary>
        /// <param name="totalRevenue">Total real money purchases the user has made.</param>
        public static void UpdateTotalRevenue(string totalRevenue)
        {
            UpsightManager.UpdateUpsightUserAttributeString("life_revenue", totalRevenue);
            AppboyManager.UpdateAppboyUserAttribute("life_revenue", totalRevenue);
        }

        /// <summary>
        /// Updates the total purchases.
        /// </summary>
        /// <param name="purchaseCount">Purchase count.</param>
        public static void UpdateTotalPurchases(int purchaseCount)
        {
            UpsightManager.UpdateUpsightUserAttributeInt("life_purchases", purchaseCount);
            AppboyManager.UpdateAppboyUserAttribute("life_purchases", purchaseCount);

            //If the user has made a purchase mark them as a payer
            UpdateUserIsPayer(purchaseCount > 0);
        }

        /// <summary>
        /// Updates the user's level multiplier
        /// </summary>
        /// <param name="levelMultiplier">Level multiplier.</param>
        public static void UpdateUserLevelMultiplier(long levelMultiplier)
        {
            // A float holds integers exactly only up to 2^24, so larger multipliers lose
            // precision.
            AppboyManager.UpdateAppboyUserAttribute("level_multiplier", (float)levelMultiplier);
        }

        /// <summary>
        /// Updates the current room where the player is at
        /// </summary>
        /// <param name="currentRoomName">Current room name.</param>
        /// <param name="gameCategory">Game category.</param>
        public static void UpdateCurrentRoom(string currentRoomName, GameCategory gameCategory = GameCategory.Unknown)
        {
            string gameCategoryString = null;

            switch (gameCategory)
            {
                case GameCategory.Classic:
                    gameCategoryString = "classic_game";
                    break;
                case GameCategory.NotSlot:
                    gameCategoryString = "video_poker";
                    break;
                case GameCategory.Standard:
                    gameCategoryString = "standard_slot";
                    break;
                case GameCategory.Unknown:
                    // An unknown category, or any value not listed, sends null for room_type.
                    gameCategoryString = null;
                    break;
            }

            UpsightManager.UpdateUpsightUserAttributeString("room", currentRoomName);
            UpsightManager.UpdateUpsightUserAttributeString("room_type", gameCategoryString);
        }

        /// <summary>
        /// Updates the registration timestamp.
        /// </summary>
        /// <param name="timestamp">Timestamp.</param>
        public static void UpdateRegistrationTimestamp(long timestamp)
        {
            UpsightManager.UpdateUpsightUserAttributeString("reg_ts", timestamp.ToString());
            // A timestamp beyond the 32-bit int range wraps when cast. The value is taken to be in
            // seconds, unlike the millisecond timestamps below.
            AppboyManager.UpdateAppboyUserAttributeToSecondsFromEpoch("date_joined", (int)timestamp);
        }

        /// <summary>
        /// Updates the partner name.
        /// </summary>
        /// <param name="partnerName">Partner name.</param>
        public static void UpdatePartnerName(string partnerName)
        {
            UpsightManager.UpdateUpsightUserAttributeString("partner", partnerName);
        }

        /// <summary>
        /// Updates the partner timezone.
        /// </summary>
        /// <param name="partnerTimezone">Partner timezone.</param>
        public static void UpdatePartnerTimezone(string partnerTimezone)
        {
            UpsightManager.UpdateUpsightUserAttributeString("partner_tz", partnerTimezone);
        }

        /// <summary>
        /// Updates the users loyalty identifier.
        /// </summary>
        /// <param name="loyaltyId">Loyalty identifier.</param>
        public static void UpdateLoyaltyId(string loyaltyId)
        {
            UpsightManager.UpdateUpsightUserAttributeString("loyalty_id", loyaltyId);
            // An empty or null ID marks the player as not a loyalty member.
            if (string.IsNullOrEmpty(loyaltyId))
            {
                AppboyManager.UpdateAppboyUserAttribute("loyalty_member", false);
            }
            else
            {
                AppboyManager.UpdateAppboyUserAttribute("loyalty_member", true);
            }
        }

        /// <summary>
        /// Update the time stamp for the last spin the player performed regardless of 
        /// what game they spun.
        /// </summary>
        /// <param name="timestamp">time stamp in MSEC since the epoch</param>
        public static void UpdateLastSpinTimestamp(long? timestamp)
        {
            if (timestamp.HasValue)
            {
                // Milliseconds are converted to seconds before the 32-bit cast; for example,
                // 1500000000000 ms becomes 1500000000.
                AppboyManager.UpdateAppboyUserAttributeToSecondsFromEpoch("last_spin_date", (int)(timestamp.Value / 1000));
            }
        }

        /// <summary>
        /// Updates the time stamp for when the user initially linked their Loyalty Account
        /// </summary>
        /// <param name="timestamp">Timestamp in MSEC since the epoch</param>
        public static void UpdateLoyaltyLinkingTimestamp(long? timestamp)
        {
            if (timestamp.HasValue)
            {
                // Upsight keeps the raw milliseconds value as text.
                UpsightManager.UpdateUpsightUserAttributeString("loyalty_linking_ts", timestamp.Value.ToString());
            }
        }

        /// <summary>
        /// Updates the platform that the user initially linked their Loyalty Account from
        /// </summary>
        /// <param name="platform">Platform the user initially linked their Loyalty Account from</param>
        public static void UpdateLoyaltyLinkingPlatform(string platform)
        {
            // An empty platform leaves the stored attribute as it was, instead of clearing it.
            if (!string.IsNullOrEmpty(platform))
            {
                UpsightManager.UpdateUpsightUserAttributeString("loyalty_linking_platform", platform);
            }
        }

        /// <summary>
        /// Update the locale info for the user
        /// </summary>
        /// <param name="countryCode">The country code derived from the currency code</param>
        /// <param name="city">The capital city of that country</param> 
        public static void UpdateUserLocationAttributes(string countryCode, string city)
        {
            UpsightManager.UpdateUpsightUserAttributeString("country_state", countryCode);
            UpsightManager.UpdateUpsightUserAttributeString("city", city);
        }

        /// <summary>
        /// Updates the loyalty data.
        /// </summary>
        /// <param name="loyaltyData">Loyalty data.</param>
        public static void UpdateLoyaltyData(List<LoyaltyAccountInfoItem> loyaltyData)
        {
            // Unknown keys are skipped. A null list throws, and a null key throws on Equals.
            foreach (LoyaltyAccountInfoItem item in loyaltyData)
            {
                if (item.key.Equals("pointsBalance"))       //Loyalty Points
                {
                    UpsightManager.UpdateUpsightUserAttributeString("loyalty_points", item.value);
                }
                else if (item.key.Equals("compsBalance"))   //Loyalty Comps
                {
                    UpsightManager.UpdateUpsightUserAttributeString("loyalty_dollars", item.value);
                }
                else if (item.key.Equals("rankName"))       //Loyalty Tier
                {
                    UpsightManager.UpdateUpsightUserAttributeString("loyalty_tier", item.value);
                }
                else if (item.key.Equals("accNum"))         //Loyalty Id
                {
                    // The account number goes through UpdateLoyaltyId, so the Appboy membership
                    // flag is updated as well.
                    UpdateLoyaltyId(item.value);
                }
            }
        }

        /// <summary>
        /// Clears the loyalty data.
        /// </summary>
        public static void ClearLoyaltyData()
        {
            // The loyalty ID and membership flag are left as they are; call UpdateLoyaltyId to
            // clear those.
            UpsightManager.UpdateUpsightUserAttributeString("loyalty_points", null);
            UpsightManager.UpdateUpsightUserAttributeString("loyalty_dollars", null);
            UpsightManager.UpdateUpsightUserAttributeString("loyalty_tier", null);
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Converts an enter game source into a string 
        /// </summary>
        /// <returns>The game source string.</returns>
        /// <param name="source">The source of enter game request.</param>
        public static string EnterGameSourceString(EnterGameSource source)
        {
            switch (source)
            {
                case (EnterGameSource.GUEST):
                    return "guestplay";
                case (EnterGameSource.LOBBY):
                    return "lobby";
                case (EnterGameSource.PREMIUM):
                    return "premium";
                case (EnterGameSource.SNEAK_PEEK_MODAL):
                    return "sneak_peek_modal";
                case (EnterGameSource.SNEAK_PEEK_WIDGET):
                    return "sneak_peek_widget";
                default:
                    break;
            }

            // Sources not listed give null, and that null is sent as the enter-game source
            // property.
            return null;
        }

        #endregion

    }
}
