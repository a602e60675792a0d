/*
 * Holds the signed-in player's state as a Unity singleton: the login response and the casino user
 * record from the server, exposed through static properties that read and write Instance fields.
 * Server responses come in through UpdateWithLoginData, OnPlayerInfoReturn, SetAsGuest and the
 * spin, bonus and award updaters. These overwrite parts of userData, push the new values to
 * TelemetryManager and broadcast CREDITS_CHANGE through SlotEventDispatcher. Most properties
 * dereference loginData or userData directly, so those responses must arrive first; IsLoggedIn
 * checks both. PlayerPrefs keeps the values that outlive a session: auth token, sound setting,
 * lifetime spin count and guest bankroll.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using System.Linq;

namespace Solmevio
{
    /// <summary>
    /// Container for all our player info
    /// </summary>
    public class PlayerInfo : SGMonoBehaviourSingleton<PlayerInfo>
    {
        /// <summary>
        /// Starting guest bankroll that GetGuestPlayBankroll writes to PlayerPrefs the first time
        /// no saved value exists.
        /// </summary>
        public const int INITIAL_GUEST_BANKROLL = 50000;

        /// <summary>
        /// PlayerPrefs key for the guest bankroll, which is stored as an int.
        /// </summary>
        public const string GUEST_PLAY_BANKROLL = "GuestBankroll";

        /// <summary>
        /// One entry of the unlock list parsed by UpdateGameUnlocks; each JSON item maps its
        /// game_name field here.
        /// </summary>
        class GameUnlock
        {
            [JsonProperty(PropertyName = "game_name")]
            public string gameName;
        }

        /// <summary>
        /// Set by UpdateWithLoginData and used for the tokens and PlayerID. It is null until then,
        /// so reading those properties before login throws.
        /// </summary>
        BaseApiLoginGoodResponse loginData;
        /// <summary>
        /// Casino user record behind nearly every property. _OnPlayerInfoReturn or _SetAsGuest
        /// replace it whole, and the spin, bonus and purchase updaters patch it field by field.
        /// </summary>
        ApiCasinoUserResponse userData;
        /// <summary>
        /// Null when the last user response had no game_unlock object; GameUnlocks then returns an
        /// empty list.
        /// </summary>
        private List<GameUnlock> gameUnlocks = null;
        /// <summary>
        /// Loaded from PlayerPrefs when user data arrives, then incremented on each SPIN_ENDED
        /// event.
        /// </summary>
        private int lifetimeSpins;
        private long newLevelBonusCredits;
        /// <summary>
        /// Bonus deadline measured on the TimeManager.MillisSinceStartup clock, not in server time,
        /// so it is only compared against that clock.
        /// </summary>
        private long bonusEndTimeMillis;

        // Login Info
        public static bool IsLoggedIn
        {
            // Needs both responses, so a login response without user data still reads as logged
            // out.
            get { return Instance.userData != null && Instance.loginData != null; }
        }
        public static string MobileAPIToken
        {
            // Reads the token saved by UpdateWithLoginData. PlayerPrefs returns an empty string
            // when none was saved or after ClearLoginData.
            get { return PlayerPrefs.GetString("Play4FunAuthToken"); }
        }
        public static string BribevanToken
        {
            // Both this and MCToken read the same joingoToken field. The setter changes only the
            // in-memory value, not the keychain copy written at login.
            get { return Instance.loginData.joingoToken; }
            set { Instance.loginData.joingoToken = value; }
        }
        public static string MCToken
        {
            get { return Instance.loginData.joingoToken; }
        }
        /// <summary>
        /// The player id of this player
        /// </summary>
        public static int PlayerID
        {
            get { return Convert.ToInt32(Instance.loginData.userId); }
        }

        public static string Username
        {
            get { return Instance.userData.userName; }
            // Besides storing the name, this forwards the name and the player id to
            // PerformanceTracking, so loginData must already be set.
            set
            {
                Instance.userData.userName = value;
                PerformanceTracking.SetUsername(PlayerInfo.Instance.userData.userName);
                PerformanceTracking.SetUserMetadata(new List<string> { "user_id" }, new List<string> { PlayerInfo.PlayerID.ToString() });
            }
        }

        /// <summary>
        /// The number of credits (99999, 99999999, etc) this player has.
        /// </summary>
        public static long Credits
        {
            get { return Instance.userData.currency.credits; }
            // Every assignment, including the += in AwardCredits, logs the new value through
            // PerformanceTracking. Spin updates replace userData.currency directly and bypass this
            // log.
            set 
            { 
                Instance.userData.currency.credits = value;
                PerformanceTracking.TrackEvent("Setting PlayerInfo.Credits: " + value);
            }
        }

        /// <summary>
        /// The standard Game of Chance players level
        /// </summary>
        public static int Level
        {
            get { return Instance.userData.progression.level; }
            set 
            { 
                Instance.userData.progression.level = value;
                PerformanceTracking.TrackEvent("Setting PlayerInfo.Level: " + value);
            }
        }

        public static long Experience
        {
            get { return Instance.userData.progression.experience; }
            // Also pushes the new value to telemetry. Spin updates replace progression directly
            // and push Experience themselves.
            set
            {
                Instance.userData.progression.experience = value;
                PerformanceTracking.TrackEvent("Setting PlayerInfo.Experience: " + value);
                TelemetryManager.UpdateUserExperience(PlayerInfo.Experience);
            }
        }

        /// <summary>
        /// The minimum XP for the current level (one for the start to the first level etc)
        /// </summary>
        public static long LevelMinXP
        {
            get { return Instance.userData.lastLevelXp; }
            set { Instance.userData.lastLevelXp = value; }
        }

        /// <summary>
        /// The XP needed to reach the next level
        /// </summary>
        public static long LevelMaxXP
        {
            get { return Instance.userData.nextLevelXp; }
            set { Instance.userData.nextLevelXp = value; }
        }

        /// <summary>
        /// Progress inside the current level: Experience 1500 with LevelMinXP 1000 gives 500.
        /// </summary>
        public static long XPLevelRelative { get { return PlayerInfo.Experience - PlayerInfo.LevelMinXP; } }
        /// <summary>
        /// XP span of the current level: LevelMaxXP 3000 minus LevelMinXP 1000 gives 2000.
        /// </summary>
        public static long MaxXPLevelRelative { get { return PlayerInfo.LevelMaxXP - PlayerInfo.LevelMinXP; } }

        public static float XpPercentage
        {
            get
            {
                // With the numbers above, 500 / 2000 gives 0.25. Clamp01 keeps the result between
                // 0 and 1 when experience lies outside the level's range.
                float tempPercent = (float)XPLevelRelative / (float)MaxXPLevelRelative;
                tempPercent = Mathf.Clamp01(tempPercent);
                return tempPercent;
            }
        }

        /// <summary>
        /// The players current daily bonus
        /// </summary>
        public static long DailyBonusCredits
        {
            get { return Instance.userData.bonusData.amount; }
            set { Instance.userData.bonusData.amount = value; }
        }

        public static bool LeveledUpFlag
        {
            get { return Instance.userData.didLevelUp; }
            set { Instance.userData.didLevelUp = value; }
        }

        public static long BonusEndTimeMillis
        {
            get
            {
                return Instance.bonusEndTimeMillis;
            }
        }

        /// <summary>
        /// Goes negative once the deadline has passed. With an end of 126000, reading at 125000
        /// gives 1000 and reading at 127000 gives -1000.
        /// </summary>
        public static long BonusMillisRemaining
        {
            get
            {
                return Instance.bonusEndTimeMillis - TimeManager.MillisSinceStartup;
            }
        }

        public static long TotalBonusMillis
        {
            get
            {
                // Length of the bonus period, counted from the last collection if there was one,
                // otherwise from registration.
                if (Instance.userData.bonusData.lastCollectedTime != null)
                {
                    return Instance.userData.bonusData.time - Instance.userData.bonusData.lastCollectedTime.Value;
                }
                else
                {
                    // registrationTimestamp is multiplied by 1000 before the subtraction, so time
                    // 9000000 with registration 5000 gives 4000000.
                    return Instance.userData.bonusData.time - (long)Instance.userData.registrationTimestamp * 1000L;
                }
            }
        }

        /// <summary>
        /// True if this user is a developer/tester
        /// </summary>
        public static bool IsTester
        {
            get { return Instance.userData.isTester; }
            set { Instance.userData.isTester = value; }
        }

        public static bool IsGuest
        {
            // Compares the singleton's object name with Guest; no field of the user data is
            // involved.
            get { return Instance.name.Equals("Guest"); }
        }

        public static string EmailAddress
        {
            get { return Instance.userData.emailAddress; }
            set { Instance.userData.emailAddress = value; }
        }

        public static string TotalPurchaseAmount
        {
            get { return Instance.userData.totalPurchaseAmount; }
            set { Instance.userData.totalPurchaseAmount = value; }
        }

        public static int TotalPurchaseCount
        {
            get { return Instance.userData.totalPurchaseCount; }
            set { Instance.userData.totalPurchaseCount = value; }
        }

        /// <summary>
        /// All of the current players denominations (bets) a user can bet with
        /// </summary>
        public static List<long> Denominations
        {
            // Returns the stored list reference, so callers that modify the returned list modify
            // userData too.
            get { return Instance.userData.betAmounts; }
            set { Instance.userData.betAmounts = value; }
        }

        /// <summary>
        /// Denominations wrapped in a PhantomArrayList
        /// </summary>
        public static PhantomArrayList<long> DenominationsPhantomArrayList
        {
            // ToArray copies the list on every read, so changes made through the wrapper never
            // reach Denominations.
            get { return new PhantomArrayList<long>(Denominations.ToArray()); }
        }

        public static long MaxDenomination
        {
            // Enumerable.Max throws when the list is empty.
            get { return Denominations.Max(); }
        }

        public static long DefaultDenomination
        {
            get { return Instance.userData.defaultBetAmount; }
            set { Instance.userData.defaultBetAmount = value; }
        }

        public static long? LoyaltyLinkingTimestamp
        {
            get => Instance.userData.loyaltyLinkingTimestamp;
            set => Instance.userData.loyaltyLinkingTimestamp = value;
        }

        public static string LoyaltyLinkingPlatform
        {
            get => Instance.userData.loyaltyLinkingPlatform;
            set => Instance.userData.loyaltyLinkingPlatform = value;
        }    

        /// <summary>
        /// Sound or mute.
        /// 1 = on, 0 = off
        /// </summary>
        public static bool IsSoundOn
        {
            // Defaults to 1, so sound is on until the player turns it off.
            get { return PlayerPrefs.GetInt("Play4FunSound", 1) != 0; }
            set 
            { 
                // Saves the setting, logs the toggle and applies it to AudioListener at once.
                PlayerPrefs.SetInt("Play4FunSound", (value) ? 1 : 0);
                TelemetryManager.TrackSoundToggleEvent(value);
                AdjustVolume();
            }
        }

        public static int LifetimeSpins
        {
            get { return Instance.lifetimeSpins; }
        }

        public static List<string> GameUnlocks
        {
            get
            {
                // Builds a new list of names on each read, empty when no unlocks were parsed.
                if (Instance.gameUnlocks != null)
                    return Instance.gameUnlocks.Select(unlock => unlock.gameName).ToList();
                else
                    return new List<string>();
            }
        }

        public static void UpdateWithLoginData(BaseApiLoginGoodResponse loginData)
        {
            // Stored first because the guest tracking path below reads PlayerID from it.
            Instance.loginData = loginData;

            // An empty token is skipped, so any token saved earlier stays in place.
            if (!string.IsNullOrEmpty(loginData.mobileApiToken))
            {
                PlayerPrefs.SetString("Play4FunAuthToken", loginData.mobileApiToken);
            }

            if (!string.IsNullOrEmpty(loginData.joingoToken))
            {
                Device.UnityStoreInKeychain("Bribevan", loginData.joingoToken, "com.wi.loginLib");
            }

            // The guest path reads userData through its properties, so SetAsGuest must have run
            // before this call.
            if(PlayerInfo.IsGuest)
            {
                Instance.UpdateTrackingForGuestplay();
            }
            else
            {
                TelemetryManager.UpdateUserIsGuest(false);
            }
        }

        /// <summary>
        /// Wipes the saved credentials only and overwrites the keychain entry with an empty string.
        /// loginData and userData stay in memory, so IsLoggedIn does not change.
        /// </summary>
        public static void ClearLoginData()
        {
            PlayerPrefs.DeleteKey("Play4FunUsername");
            PlayerPrefs.DeleteKey("Play4FunAuthToken");
            Device.UnityStoreInKeychain("Bribevan", string.Empty, "com.wi.loginLib");
        }

        /// <summary>
        /// Returns the saved guest bankroll, creating and saving it at INITIAL_GUEST_BANKROLL on
        /// first use, so a fresh install returns 50000.
        /// </summary>
        public static long GetGuestPlayBankroll()
        {
            long bankrollValue;

            if(PlayerPrefs.HasKey(GUEST_PLAY_BANKROLL))
            {
                bankrollValue = (long)PlayerPrefs.GetInt(GUEST_PLAY_BANKROLL, INITIAL_GUEST_BANKROLL);
            }
            else
            {
                PlayerPrefs.SetInt(GUEST_PLAY_BANKROLL, INITIAL_GUEST_BANKROLL);
                PlayerPrefs.Save();
                bankrollValue = INITIAL_GUEST_BANKROLL;
            }

            return bankrollValue;
        }

        /// <summary>
        /// Saves the current Credits plus creditAmount as the new bankroll: Credits 50000 and
        /// creditAmount 2000 save 52000. The sum is cast to int because the value is stored with
        /// SetInt.
        /// </summary>
        public static void UpdateGuestPlayBankroll(long creditAmount)
        {
            int totalBankroll = (int)(PlayerInfo.Credits + creditAmount);

            PlayerPrefs.SetInt(GUEST_PLAY_BANKROLL, totalBankroll);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Entry point for signed-in spins; UpdateGPWithSpinData is the guest-play counterpart.
        /// </summary>
        public static void UpdateWithSpinData(ApiSpinGoodResponse spinData)
        {
            Instance._UpdateWithSpinData(spinData);
        }

        public static void UpdateGPWithSpinData(ApiSpinGoodResponse spinData)
        {
            Instance._UpdateGPWithSpinData(spinData);
        }

        /// <summary>
        /// Takes the server's credit total and next bonus amount after a collect, then moves the
        /// deadline onto the local clock. With time 10000 and currentTime 4000, 6000 ms remain, so
        /// at MillisSinceStartup 120000 the end becomes 126000.
        /// </summary>
        public static void UpdateBonusInfo(ApiCollectBonusGoodResponse data)
        {
            PlayerInfo.Credits = data.userCurrency.credits;
            PlayerInfo.DailyBonusCredits = data.bonusData.amount;
            TelemetryManager.UpdateBankroll(PlayerInfo.Credits);
            long timeRemaining = (data.bonusData.time - data.bonusData.currentTime);
            PlayerInfo.Instance.bonusEndTimeMillis = TimeManager.MillisSinceStartup + timeRemaining;
        }

        /// <summary>
        /// Adds the redeemed amount to the current total rather than replacing it, then notifies
        /// listeners.
        /// </summary>
        public static void AwardCredits(ApiRedeemCreditAwardsGoodResponse data)
        {
            PlayerInfo.Credits += data.awardData.creditsRedeemed;
            SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.CREDITS_CHANGE));
        }

        /// <summary>
        /// Casino user data is returned here.
        /// </summary>
        public static void OnPlayerInfoReturn(ApiCasinoUserResponse userData)
        {
            Instance._OnPlayerInfoReturn(userData);
        }

        /// <summary>
        /// Requests the user record for PlayerID. A success goes through OnPlayerInfoReturn, and a
        /// failure leaves the current data unchanged.
        /// </summary>
        public static void UpdateFromServer()
        {
            ApiHandler.GetCasinoUser(PlayerInfo.PlayerID
                , OnPlayerInfoReturn
                ,
                delegate(BaseError error)
                {

                }
            );
        }

        public static void SetAsGuest(ApiCasinoUserResponse userData)
        {
            Instance._SetAsGuest(userData);
        }

        /// <summary>
        /// Takes the guest record without the unlock, bonus, telemetry and listener setup that
        /// _OnPlayerInfoReturn performs.
        /// </summary>
        private void _SetAsGuest(ApiCasinoUserResponse userData)
        {
            this.userData = userData;
            AdjustVolume();
        }

        internal static void UpdateWithGuestPurchase(long totalCredits)
        {
            Instance._UpdateWithGuestPurchase(totalCredits);
        }

        /// <summary>
        /// Raises the in-memory credits, saves the bankroll and notifies listeners, then reapplies
        /// the volume and refreshes guest telemetry.
        /// </summary>
        private void _UpdateWithGuestPurchase(long totalCredits)
        {
            userData.currency.credits += totalCredits;
            PlayerInfo.UpdateGuestPlayBankroll(totalCredits);
            SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.CREDITS_CHANGE));
            AdjustVolume();
            UpdateTrackingForGuestplay();
        }

        /// <summary>
        /// Pushes the guest profile to telemetry with the loyalty values blanked and loyalty data
        /// cleared. Partner values come from CasinoInfo rather than userData, and the location
        /// reaches telemetry through a callback.
        /// </summary>
        public void UpdateTrackingForGuestplay()
        {
            TelemetryManager.UpdateUserId(PlayerID.ToString());
            TelemetryManager.UpdateUserEmail(EmailAddress);
            TelemetryManager.UpdateUserName(Username);
            TelemetryManager.UpdateLoyaltyId(string.Empty);
            TelemetryManager.UpdateLoyaltyLinkingTimestamp(0);
            TelemetryManager.UpdateUserIsGuest(true);
            TelemetryManager.UpdateUserIsTester(IsTester);
            TelemetryManager.UpdateBankroll(Credits);
            TelemetryManager.UpdateUserLevel(Level);
            TelemetryManager.UpdateUserExperience(Experience);
            TelemetryManager.UpdateTotalRevenue(TotalPurchaseAmount);
            TelemetryManager.UpdateTotalPurchases(TotalPurchaseCount);
            TelemetryManager.UpdatePartnerName(CasinoInfo.CasinoData.partner);
            TelemetryManager.UpdatePartnerTimezone(CasinoInfo.CasinoData.partnerTimezone);
            TelemetryManager.UpdateLastSpinTimestamp(userData.previousSpinTimestamp);
            TelemetryManager.UpdateUserLevelMultiplier(userData.levelMultiplier);
            LocationManager.Instance.GetUserLocation(TelemetryManager.UpdateUserLocationAttributes);
            TelemetryManager.ClearLoyaltyData();
        }

        private void _OnPlayerInfoReturn(ApiCasinoUserResponse userData)
        {
            // Replaces the whole record, so fields patched by earlier spin updates give way to the
            // server copy.
            this.userData = userData;
            // Parses rawResponseString, so the response must carry its raw JSON text.
            UpdateGameUnlocks(userData.rawResponseString);

            //Set Bonus Time
            if (userData.bonusData != null)
            {
                // Runs only when bonusData is present; otherwise the previous deadline stays. Uses
                // the same local-clock conversion as UpdateBonusInfo.
                long timeRemaining = (userData.bonusData.time - userData.bonusData.currentTime);
                PlayerInfo.Instance.bonusEndTimeMillis = TimeManager.MillisSinceStartup + timeRemaining;

                // update the start time for the timer bar
                TimeManager.UpdateTimer(userData.bonusData.currentTime);
            }

            // PlayerPrefs returns 0 when no count has been saved.
            lifetimeSpins = PlayerPrefs.GetInt("Play4FunLifetimeSpins");

            // The spin counter is registered here, after the saved count has been loaded.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleSpinEnded);

            TelemetryManager.UpdateUserId(PlayerID.ToString());
            TelemetryManager.UpdateUserIsGuest(false);
            TelemetryManager.UpdateUserEmail(EmailAddress);
            TelemetryManager.UpdateUserIsTester(IsTester);
            TelemetryManager.UpdateUserName(Username);
            TelemetryManager.UpdateBankroll(Credits);
            TelemetryManager.UpdateUserLevel(Level);
            TelemetryManager.UpdateUserExperience(Experience);
            TelemetryManager.UpdateTotalRevenue(TotalPurchaseAmount);
            TelemetryManager.UpdateTotalPurchases(TotalPurchaseCount);
            TelemetryManager.UpdatePartnerName(userData.partnerName);
            TelemetryManager.UpdatePartnerTimezone(userData.partnerTimezone);
            TelemetryManager.UpdateRegistrationTimestamp(userData.registrationTimestamp);
            TelemetryManager.UpdateLastSpinTimestamp(userData.previousSpinTimestamp);
            TelemetryManager.UpdateUserLevelMultiplier(userData.levelMultiplier);
            TelemetryManager.UpdateLoyaltyLinkingTimestamp(LoyaltyLinkingTimestamp);
            TelemetryManager.UpdateLoyaltyLinkingPlatform(LoyaltyLinkingPlatform);

            // Loyalty data is requested only when a non-zero linking timestamp exists, and both
            // callbacks are empty.
            if ((LoyaltyLinkingTimestamp.HasValue) && (LoyaltyLinkingTimestamp.Value != 0))
            {
                ApiHandler.LoyaltyData(response => { }, error => { });
            }

            LocationManager.Instance.GetUserLocation(TelemetryManager.UpdateUserLocationAttributes);

            // Broadcast after the record and telemetry are updated, so listeners read the new
            // credits.
            SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.CREDITS_CHANGE));
            AdjustVolume();

            HotOfferManager.UpdateOfferInfo(userData.hotOffer);
            SneakPeekManager.UpdateSneakPeekInfo(userData.sneakPeekData);
            Spin2WinManager.UpdateSpin2WinInfo(userData.spin2WinData);
            Spin2WinManager.ShowSpin2WinModal(false);
        }

        /// <summary>
        /// Counts each SPIN_ENDED event and saves the total at once so it survives restarts.
        /// </summary>
        private void HandleSpinEnded(SlotEvent se)
        {
            lifetimeSpins++;
            PlayerPrefs.SetInt("Play4FunLifetimeSpins", lifetimeSpins);
        }

        /// <summary>
        /// Guest-play spin update. It copies the same fields as _UpdateWithSpinData, but reports
        /// the saved guest bankroll to telemetry and shows GuestPlayLevelUP without an unlock list.
        /// </summary>
        void _UpdateGPWithSpinData(ApiSpinGoodResponse spinData)
        {
            userData.currency = spinData.userCurrency;
            userData.tempUnlockExpired = spinData.tempUnlockExpired;
            userData.progression = spinData.userProgression;
            userData.betAmounts = spinData.betAmounts;
            userData.previousSpinTimestamp = spinData.previousSpinTimestamp;
            userData.didLevelUp = spinData.didLevelUp;
            TelemetryManager.UpdateUserExperience(Experience);
            TelemetryManager.UpdateBankroll(PlayerInfo.GetGuestPlayBankroll());
            TelemetryManager.UpdateLastSpinTimestamp(spinData.previousSpinTimestamp);

            SneakPeekManager.UpdateSneakPeekInfo(spinData.sneakPeekData);
            SneakPeekManager.ShowSneakPeekModalIfUpdated();

            Spin2WinManager.UpdateSpin2WinInfo(spinData.spin2WinData);
            Spin2WinManager.ShowSpin2WinModal(false);

            // Nullable fields are applied only when the response carries them; otherwise the
            // previous values stay.
            if (spinData.nextLevelXp != null)
                userData.nextLevelXp = (long)spinData.nextLevelXp;
            if (spinData.defaultBetAmount != null)
                userData.defaultBetAmount = (long)spinData.defaultBetAmount;
            if (spinData.lastLevelXp != null)
                userData.lastLevelXp = (long)spinData.lastLevelXp;

            SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.CREDITS_CHANGE));

            // Cleared once userData is updated and before any level-up popup.
            StaticClient.SetWaitingForServerResponse(false);
            if (LeveledUpFlag)
            {
                // Cleared before the popup so the stored flag no longer reports a pending
                // level-up.
                LeveledUpFlag = false;
                GuestPlayLevelUP.Show(spinData.levelUpBonus);
            }
        }

        void _UpdateWithSpinData(ApiSpinGoodResponse spinData)
        {
            // Replaces the currency, progression and bet list objects with those from the response
            // rather than merging into them.
            userData.currency = spinData.userCurrency;
            userData.tempUnlockExpired = spinData.tempUnlockExpired;
            userData.progression = spinData.userProgression;
            userData.betAmounts = spinData.betAmounts;
            userData.previousSpinTimestamp = spinData.previousSpinTimestamp;
            userData.didLevelUp = spinData.didLevelUp;
            TelemetryManager.UpdateUserExperience(Experience);
            TelemetryManager.UpdateLastSpinTimestamp(spinData.previousSpinTimestamp);

            SneakPeekManager.UpdateSneakPeekInfo(spinData.sneakPeekData);
            SneakPeekManager.ShowSneakPeekModalIfUpdated();

            Spin2WinManager.UpdateSpin2WinInfo(spinData.spin2WinData);
            Spin2WinManager.ShowSpin2WinModal(false);

            if (spinData.nextLevelXp != null)
                userData.nextLevelXp = (long)spinData.nextLevelXp;
            if (spinData.defaultBetAmount != null)
                userData.defaultBetAmount = (long)spinData.defaultBetAmount;
            if (spinData.lastLevelXp != null)
                userData.lastLevelXp = (long)spinData.lastLevelXp;

            SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.CREDITS_CHANGE));

            StaticClient.SetWaitingForServerResponse(false);
            if (LeveledUpFlag)
            {
                LeveledUpFlag = false;
                // Unlock names come from the last user response, not from this spin.
                var unlockList = SlotInfoManager.GetSlotInfoList(PlayerInfo.GameUnlocks);
                Play4FunLevelUp.Show(spinData.levelUpBonus, unlockList);
            }
        }

        void UpdateGameUnlocks(string jsonData)
        {
            // Expects a top-level game_unlock object that holds a game_unlock array of items with
            // game_name. The inner array is re-serialized and deserialized into GameUnlock
            // objects.
            JObject jsonObj = JObject.Parse(jsonData);
            JToken unlocks = jsonObj["game_unlock"];

            // Any other shape, including a missing key, JSON null or an array, sets the list to
            // null.
            if (unlocks is JObject)
            {
                string unlocksString = JsonConvert.SerializeObject(unlocks["game_unlock"]);
                gameUnlocks = JsonConvert.DeserializeObject<List<GameUnlock>>(unlocksString);
            }
            else
            {
                gameUnlocks = null;
            }
        }
        
        /// <summary>
        /// Maps the sound setting to the global listener volume, full or silent. It is called from
        /// the sound setter and after user data is set.
        /// </summary>
        static void AdjustVolume()
        {
            AudioListener.volume = IsSoundOn ? 1.0f : 0.0f;
        }
    }
}
