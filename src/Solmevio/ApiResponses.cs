/*
 * Holds the classes that Newtonsoft.Json fills from server replies, mapping snake_case JSON keys
 * onto fields through JsonProperty attributes. Success replies derive from BaseResponse, and
 * failures derive from BaseError. BaseError.ErrorMessage returns errorMessageOverride when it is
 * set and otherwise a per-subclass DefaultErrorMessage. The two gateway and backend error classes
 * first try the first message in their parsed errors list. Nested types for bonus, progression,
 * currency, tournament and ratings data are reused by several replies. A few read-only properties
 * derive values on each read: a rounded purchase amount and tournament timing measured against
 * TimeManager.UnixTimeInMs.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Solmevio
{
    //
    // NETWORKING
    //

    public class BaseResponse
    {
        /// <summary>
        /// Has no JsonProperty mapping, so after deserialization it stays null unless the JSON has
        /// a key matching the field name or the text is assigned afterwards.
        /// </summary>
        public string rawResponseString;
    }

    //
    // REQUEST FAILURES
    //

    public class BaseError
    {
        /// <summary>
        /// Starts as true, and Newtonsoft leaves a field alone when its key is absent. An error
        /// body without "success" therefore still reports true.
        /// </summary>
        [JsonProperty(PropertyName = "success")]
        public bool success = true;

        /// <summary>
        /// These four fields have no JsonProperty mapping either. They keep their defaults (null or
        /// 0) unless a JSON key matches their names or they are assigned after construction.
        /// </summary>
        public string rawResponseString;
        public int responseCode;
        public Exception exception;
        /// <summary>
        /// When non-empty, this replaces the class default in the base ErrorMessage. The two
        /// subclasses that override ErrorMessage consult it only when their own errors list yields
        /// nothing.
        /// </summary>
        public string errorMessageOverride;

        /// <summary>
        /// Returns ErrorMessage, so logging or string interpolation shows the user-facing text.
        /// Because ErrorMessage is virtual, subclass overrides apply here too.
        /// </summary>
        public override string ToString()
        {
            return ErrorMessage;
        }

        /// <summary>
        /// IsNullOrEmpty treats both null and "" as "no override", so assigning an empty string
        /// restores the default text.
        /// </summary>
        public virtual string ErrorMessage
        {
            get
            {
                if (string.IsNullOrEmpty(errorMessageOverride))
                {
                    return DefaultErrorMessage;
                }
                return errorMessageOverride;
            }
        }

        /// <summary>
        /// Used only when no override is set. Each subclass swaps in its own wording by overriding
        /// this rather than ErrorMessage.
        /// </summary>
        protected virtual string DefaultErrorMessage
        {
            get { return "There was an error processing your request. Please try again later."; }
        }
    }

    //
    // REGISTER
    //

    public class ApiRegisterGoodResponse : BaseApiLoginGoodResponse
    {
        /// <summary>
        /// Inherits every login field (tokens, loyalty id, user id, success), so a register reply
        /// is read with the same keys plus these two.
        /// </summary>
        [JsonProperty(PropertyName = "ia_tracking_url")]
        public string iaTrackingUrl;

        [JsonProperty(PropertyName = "taf_reward")]
        public string tafReward;
    }
    
    //
    // LOGIN
    //

    public class ApiLoginGoodResponse : BaseResponse
    {
        [JsonProperty(PropertyName = "success")]
        public bool success;

        /// <summary>
        /// The login payload sits under "data", so "success" can appear both here and on the nested
        /// BaseApiLoginGoodResponse. The two are read independently.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public BaseApiLoginGoodResponse data;
    }

    public class BaseApiLoginGoodResponse : BaseResponse
    {
        [JsonProperty(PropertyName = "success")]
        public bool success;

        [JsonProperty(PropertyName = "mobile_api_token")]
        public string mobileApiToken;

        [JsonProperty(PropertyName = "loyalty_id")]
        public string loyaltyId;

        [JsonProperty(PropertyName = "joingo_token")]
        public string joingoToken;

        /// <summary>
        /// Nullable, so a missing key stays null and can be told apart from an explicit false.
        /// </summary>
        [JsonProperty(PropertyName = "has_logged_in")]
        public bool? hasLoggedIn;

        /// <summary>
        /// Non-nullable, so an absent "user_id" leaves 0 rather than null.
        /// </summary>
        [JsonProperty(PropertyName="user_id")]
        public long userId;
    }

    public class ApiLoyaltyLinkGoodResponse : BaseResponse
    {
        [JsonProperty(PropertyName = "account_linking_credits")]
        public long accountLinkingCredits;

        [JsonProperty(PropertyName = "success")]
        public bool success;

        [JsonProperty(PropertyName = "PARTNER_NAME")]
        public string partnerName;

        [JsonProperty(PropertyName = "token")]
        public string token;

        [JsonProperty(PropertyName = "user_credits")]
        public long userCredits;

        [JsonProperty(PropertyName = "has_linked_account")]
        public bool hasLinkedAccount;

        /// <summary>
        /// Starts as an empty list, so callers get an empty list rather than null when the key is
        /// missing.
        /// </summary>
        [JsonProperty(PropertyName = "non_field_errors")]
        public List<string> nonFieldErrors = new List<string>();

        [JsonProperty(PropertyName = "loyalty_data")]
        public List<LoyaltyAccountInfoItem> loyaltyData;

        /// <summary>
        /// Nullable, so a reply without a linking time leaves null instead of 0.
        /// </summary>
        [JsonProperty(PropertyName = "loyalty_linking_ts")]
        public long? loyaltyLinkingTimestamp;

        [JsonProperty(PropertyName = "loyalty_linking_platform")]
        public string loyaltyLinkingPlatform;
    }

    public class ApiLoyaltyDataGoodResponse : BaseResponse
    {
        /// <summary>
        /// Has no initializer, so this is null when "data" is absent.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public List<LoyaltyAccountInfoItem> data;

        [JsonProperty(PropertyName = "success")]
        public bool success;
    }

    public class ApiRateUsGoodResponse : BaseResponse
    {
        [JsonProperty(PropertyName = "bankroll")]
        public long bankroll;
    }
    
    public class ApiApplyPromoGoodResponse : BaseResponse
    {
        /// <summary>
        /// Every value field is nullable, so a reply that omits a key can be told apart from one
        /// that sends false or 0.
        /// </summary>
        [JsonProperty(PropertyName = "success")]
        public bool? success;

        [JsonProperty(PropertyName = "bankroll")]
        public long? bankroll;

        [JsonProperty(PropertyName = "creditsReceived")]
        public long? creditsReceived;

        [JsonProperty(PropertyName = "promoName")]
        public string promoName;

        [JsonProperty(PropertyName = "promoCode")]
        public string promoCode;
    }

    public class ApiCollectBonusGoodResponse : BaseResponse
    {
        /// <summary>
        /// Reuses the shared ApiBonusData and ApiUserCurrencyData shapes that also appear on the
        /// casino user reply.
        /// </summary>
        [JsonProperty(PropertyName="bonusdata")]
        public ApiBonusData bonusData;

        [JsonProperty(PropertyName="usercurrency")]
        public ApiUserCurrencyData userCurrency;
    }

    public class ApiSpinGoodResponse : BaseResponse
    {
        [JsonProperty(PropertyName="usercurrency")]
        public ApiUserCurrencyData userCurrency;

        [JsonProperty(PropertyName = "default_bet_amount")]
        public long? defaultBetAmount;

        /// <summary>
        /// The spin reply reads the key "tmpunlocked_expired", while ApiCasinoUserResponse maps
        /// "tmpunlock_expired". Each class reads only its own spelling.
        /// </summary>
        [JsonProperty(PropertyName = "tmpunlocked_expired")]
        public bool? tempUnlockExpired;

        [JsonProperty(PropertyName="last_level_xp")]
        public long? lastLevelXp;

        /// <summary>
        /// Non-nullable, like didLevelUp below. A spin without a level-up leaves 0 and false when
        /// the keys are absent.
        /// </summary>
        [JsonProperty(PropertyName = "level_up_bonus")]
        public long levelUpBonus;

        [JsonProperty(PropertyName = "userdata")]
        public ApiUserProgressionData userProgression;

        [JsonProperty(PropertyName = "level_up")]
        public bool didLevelUp;

        /// <summary>
        /// Read from the singular key "bet_amount" here and in ApiCasinoUserResponse, whereas
        /// ApiBetDataGoodResponse uses "bet_amounts".
        /// </summary>
        [JsonProperty(PropertyName = "bet_amount")]
        public List<long> betAmounts;

        [JsonProperty(PropertyName = "sneakpeek")]
        public ApiSneakPeekContainer sneakPeekData;

        [JsonProperty(PropertyName = "previous_spin_ts")]
        public long? previousSpinTimestamp;

        [JsonProperty(PropertyName="next_level_xp")]
        public long? nextLevelXp;

        [JsonProperty(PropertyName = "spin2win")]
        public ApiSpin2WinData spin2WinData;
    }

    public class ApiCasinoUserResponse : BaseResponse
    {
        /// <summary>
        /// Carries profile, progression, currency and bonus state in one reply. Several keys match
        /// ApiSpinGoodResponse, but here lastLevelXp, nextLevelXp and defaultBetAmount are
        /// non-nullable and become 0 when absent.
        /// </summary>
        [JsonProperty(PropertyName="username")]
        public string userName;

        [JsonProperty(PropertyName="hotoffer")]
        public ApiHotOfferData hotOffer;

        [JsonProperty(PropertyName="bonusdata")]
        public ApiBonusData bonusData;

        [JsonProperty(PropertyName="is_tester")]
        public bool isTester;

        [JsonProperty(PropertyName="last_spin_ts")]
        public long? lastSpinTimestamp;

        [JsonProperty(PropertyName="avatar")]
        public string avatarName;

        [JsonProperty(PropertyName="usercurrency")]
        public ApiUserCurrencyData currency;

        [JsonProperty(PropertyName="default_bet_amount")]
        public long defaultBetAmount;

        [JsonProperty(PropertyName="bet_amount")]
        public List<long> betAmounts;
        
        [JsonProperty(PropertyName = "notification")]
        public string notification;

        [JsonProperty(PropertyName="sneakpeek")]
        public ApiSneakPeekContainer sneakPeekData;

        [JsonProperty(PropertyName = "spin2win")]
        public ApiSpin2WinData spin2WinData;

        [JsonProperty(PropertyName="tmpunlock_expired")]
        public bool? tempUnlockExpired;

        [JsonProperty(PropertyName="level_up_bonus")]
        public long levelUpBonus;

        [JsonProperty(PropertyName="userdata")]
        public ApiUserProgressionData progression;

        [JsonProperty(PropertyName="level_up")]
        public bool didLevelUp;

        [JsonProperty(PropertyName="previous_spin_ts")]
        public long? previousSpinTimestamp;

        [JsonProperty(PropertyName="last_level_xp")]
        public long lastLevelXp;
        
        [JsonProperty(PropertyName="next_level_xp")]
        public long nextLevelXp;

        [JsonProperty(PropertyName="email_address")]
        public string emailAddress;

        /// <summary>
        /// Kept as the raw string from the server. purchaseAmount turns it into a number on each
        /// read.
        /// </summary>
        [JsonProperty(PropertyName="total_purchase_amount")]
        public string totalPurchaseAmount;

        [JsonProperty(PropertyName="num_total_purchases")]
        public int totalPurchaseCount;

        [JsonProperty(PropertyName="partner")]
        public string partnerName;

        [JsonProperty(PropertyName="partner_tz")]
        public string partnerTimezone;

        [JsonProperty(PropertyName="reg_ts")]
        public long registrationTimestamp;

        [JsonProperty(PropertyName="level_multiplier")]
        public long levelMultiplier;

        [JsonProperty(PropertyName="loyalty_linking_ts")]
        public long? loyaltyLinkingTimestamp;

        [JsonProperty(PropertyName="loyalty_linking_platform")]
        public string loyaltyLinkingPlatform;

        /// <summary>
        /// Parses totalPurchaseAmount with Convert.ToSingle, which uses the current culture's
        /// number format, then rounds to two decimals. For example, "4.991" becomes about 4.991f,
        /// and Math.Round gives 4.99. A null string yields 0, while text that does not parse throws
        /// FormatException.
        /// </summary>
        public float purchaseAmount
        {
            get
            {
                float returnAmount = Convert.ToSingle(totalPurchaseAmount);
                float roundedAmount = (float)Math.Round(returnAmount, 2);
                return roundedAmount;
            }
        }
    }

    public class ApiCasinoDataGoodResponse : BaseResponse
    {
        /// <summary>
        /// Casino-wide configuration. Most flags and counts are nullable so an unsent setting stays
        /// null, but dashboardColorEnumInt and tournamentsClientRefreshFrequencySeconds fall to 0
        /// when absent.
        /// </summary>
        [JsonProperty(PropertyName = "adjust_tokens")]
        public ApiCasinoAdjustTokenPlatformData adjustTokens;

        [JsonProperty(PropertyName = "partner_states")]
        public List<ApiCasinoStateData> partnerStates;

        [JsonProperty(PropertyName = "ratings_settings")]
        public ApiCasinoRatingsSettingsData ratingsSettings;

        [JsonProperty(PropertyName = "casino_name")]
        public string casinoName;

        [JsonProperty(PropertyName = "master")]
        public bool? isMaster;

        [JsonProperty(PropertyName = "profile_enabled")]
        public bool? profileEnabled;

        [JsonProperty(PropertyName = "registration_enabled")]
        public bool? registrationEnabled;

        [JsonProperty(PropertyName="enable_registration_legal")]
        public bool? enableRegistrationLegal;

        [JsonProperty(PropertyName = "username_field_name")]
        public string usernameFieldName;

        [JsonProperty(PropertyName = "password_field_name")]
        public string passwordFieldName;

        [JsonProperty(PropertyName = "email_register_field_name")]
        public string emailRegisterFieldName;

        [JsonProperty(PropertyName = "email_register_password_field_name")]
        public string emailRegisterPasswordFieldName;

        [JsonProperty(PropertyName = "email_password_field_name")]
        public string emailPasswordFieldName;

        [JsonProperty(PropertyName = "email_login_field_name")]
        public string emailLoginFieldName;

        [JsonProperty(PropertyName = "header_account_info")]
        public string headerAccountInfo;

        [JsonProperty(PropertyName = "subhead_account_info")]
        public string subheaderAccountInfo;

        [JsonProperty(PropertyName = "app_url_ios")]
        public string appUrlIos;

        [JsonProperty(PropertyName = "app_url_android")]
        public string appUrlAndroid;

        [JsonProperty(PropertyName = "kontagent_api_key")]
        public string kontagentAppKey;

        [JsonProperty(PropertyName = "upsight_api_key_ios")]
        public string upsightApiKeyIos;

        [JsonProperty(PropertyName = "enable_loyalty_login")]
        public bool? enableLoyaltyLogin;

        /// <summary>
        /// Typed as a string here, while ApiLoyaltyLinkGoodResponse reads a key of the same name as
        /// a long.
        /// </summary>
        [JsonProperty(PropertyName = "account_linking_credits")]
        public string accountLinkingCredits;

        [JsonProperty(PropertyName = "loyalty_earnings_toggle")]
        public bool? loyaltyEarningsToggle;

        [JsonProperty(PropertyName = "loyalty_earnings_nag_toggle")]
        public bool? loyaltyEarningsNagToggle;

        [JsonProperty(PropertyName = "loyalty_points_earning_nag_text")]
        public string loyaltyPointsEarningNagText;

        [JsonProperty(PropertyName = "loyalty_link_nag_text")]
        public string loyaltyLinkNagText;

        /// <summary>
        /// The two thresholds are nullable ints, so a missing threshold is null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "loyalty_link_nag_modal_threshold")]
        public int? loyaltyLinkNagModalThreshold;

        [JsonProperty(PropertyName = "loyalty_points_earning_nag_threshold")]
        public int? loyaltyPointsEarningNagThreshold;

        [JsonProperty(PropertyName = "premium_game_req_lvl")]
        public int? premiumGameRequiredLevel;

        [JsonProperty(PropertyName = "sync_gateway_token")]
        public bool? syncGatewayToken;

        [JsonProperty(PropertyName = "gateway_version")]
        public int? gatewayVersion;

        [JsonProperty(PropertyName = "mobile_partner_assets_root")]
        public string mobilePartnerAssetsRoot;

        [JsonProperty(PropertyName = "has_states")]
        public bool? hasStates;

        [JsonProperty(PropertyName = "google_api_public_key")]
        public string googleApiPublicKey;

        [JsonProperty(PropertyName = "settings_loyalty_text")]
        public string settingsLoyaltyText;

        [JsonProperty(PropertyName = "upsight_api_key_android")]
        public string upsightApiKeyAndroid;

        [JsonProperty(PropertyName = "username_field_help")]
        public string usernameFieldHelp;

        [JsonProperty(PropertyName = "header_account_link")]
        public string headerAccountLink;

        [JsonProperty(PropertyName = "subhead_account_link")]
        public string subheaderAccountLink;

        [JsonProperty(PropertyName = "mobile_cdn_url")]
        public string mobileCdnUrl;

        /// <summary>
        /// Colour settings arrive in two forms: a string under "tint_color" and an integer under
        /// "dashboard_color". Each is stored as received, with no conversion here.
        /// </summary>
        [JsonProperty(PropertyName = "tint_color")]
        public string dashboardTintColorString;

        [JsonProperty(PropertyName = "dashboard_color")]
        public int dashboardColorEnumInt;

        [JsonProperty(PropertyName = "user_padding")]
        public int? userPadding;

        [JsonProperty(PropertyName = "linking_promo_text")]
        public string linkingPromoText;

        [JsonProperty(PropertyName = "promo_code_ios_active")]
        public bool? promoCodeIosActive;

        [JsonProperty(PropertyName = "tos_update")]
        public long? tosUpdate;

        [JsonProperty(PropertyName = "enable_tos_required")]
        public bool? enableTosRequired;

        [JsonProperty(PropertyName = "tournaments_client_refresh_frequency_seconds")]
        public long tournamentsClientRefreshFrequencySeconds;

        [JsonProperty(PropertyName = "partner")]
        public string partner;

        [JsonProperty(PropertyName = "partner_tz")]
        public string partnerTimezone;
    }

    public class ApiTournamentDataGoodResponse : BaseResponse
    {
        [JsonProperty(PropertyName = "success")]
        public bool success;

        /// <summary>
        /// The tournament state sits under "data", beside its own success flag.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public ApiTournamentData data;
    }

    public class ApiTournamentData 
    {
        [JsonProperty(PropertyName = "current_time")]
        public long currentTime;

        [JsonProperty(PropertyName = "tournament_start_time")]
        public long tournamentStartTime;

        [JsonProperty(PropertyName = "tournament_end_time")]
        public long tournamentEndTime;

        /// <summary>
        /// Nullable, so a reply without a following tournament leaves null.
        /// </summary>
        [JsonProperty(PropertyName = "tournament_next_start_time")]
        public long? tournamentNextStartTime;

        [JsonProperty(PropertyName = "calculating_previous_tournament_results")]
        public bool calculatingPreviousTournamentResults;

        [JsonProperty(PropertyName = "tournament_minimum_bet_required")]
        public long tournamentMinimumBetRequired;

        [JsonProperty(PropertyName = "tournament_minimum_required_level")]
        public int tournamentMinimumRequiredLevel;

        [JsonProperty(PropertyName = "total_players")]
        public int? totalPlayers;

        [JsonProperty(PropertyName = "previous_total_players")]
        public int? previousTotalPlayers;

        /// <summary>
        /// The current and previous prize pools share ApiTournamentPrizePoolData and are separate
        /// objects.
        /// </summary>
        [JsonProperty(PropertyName = "tournament_prize_pool")]
        public ApiTournamentPrizePoolData prizePoolData;

        [JsonProperty(PropertyName = "award")]
        public ApiTournamentAwardData awardData;

        [JsonProperty(PropertyName = "previous_tournament_prize_pool")]
        public ApiTournamentPrizePoolData previousPrizePoolData;

        /// <summary>
        /// Newtonsoft converts the JSON object's string keys to int, so a non-numeric key makes
        /// deserialization fail. SortedDictionary keeps the entries ordered by ascending integer
        /// key when enumerated.
        /// </summary>
        [JsonProperty(PropertyName = "rankings")]
        public SortedDictionary<int, ApiTournamentRankingEntryDetails> rankings;

        /// <summary>
        /// Compares server-reported currentTime against the start, but uses the local TimeManager
        /// clock for the end. With start 1000, current 1500, end 5000 and a local clock of 4000,
        /// remaining is 1000 and 1000 &lt; 1500, so the result is true. At a local 5000 it is still
        /// true (remaining 0); at 5001 it is false.
        /// </summary>
        public bool tournamentIsActive
        {
            get { return timeRemainingMs >= 0 && tournamentStartTime < currentTime; }
        }

        /// <summary>
        /// Recomputed on every read from TimeManager.UnixTimeInMs, so it shrinks over time and goes
        /// negative once the end time has passed.
        /// </summary>
        public long timeRemainingMs
        {
            get { return tournamentEndTime - TimeManager.UnixTimeInMs; }
        }
    }

    public class ApiTournamentPrizePoolData
    {
        [JsonProperty(PropertyName = "pool")]
        public long pool;

        /// <summary>
        /// Kept as the list the server sends, with no sorting or validation.
        /// </summary>
        [JsonProperty(PropertyName = "prizes")]
        public List<long> prizes;
    }

    public class ApiTournamentAwardData
    {
        [JsonProperty(PropertyName = "amount")]
        public long amount;

        [JsonProperty(PropertyName = "message")]
        public string message;

        [JsonProperty(PropertyName = "award_type")]
        public string awardType;

        [JsonProperty(PropertyName = "award_id")]
        public string awardId;
    }

    public class ApiTournamentRankingEntryDetails
    {
        [JsonProperty(PropertyName = "is_user")]
        public bool isUser;

        /// <summary>
        /// A double, so fractional scores are kept as sent.
        /// </summary>
        [JsonProperty(PropertyName = "score")]
        public double score;

        [JsonProperty(PropertyName = "display_name")]
        public string displayName;
    }

    public class ApiBetDataGoodResponse : BaseResponse
    {
        /// <summary>
        /// Nullable, so a reply carrying only bet amounts leaves the default unset.
        /// </summary>
        [JsonProperty(PropertyName = "default_bet_amount")]
        public long? defaultBetAmount;

        [JsonProperty(PropertyName = "bet_amounts")]
        public List<long> betAmounts;
    }
    
    public class ApiGetCreditAwardsGoodResponse : BaseResponse
    {
        [JsonProperty(PropertyName = "success")]
        public bool success;

        /// <summary>
        /// The award is nested under "data", so the object is null when that key is missing.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public ApiGetCreditAwardsAwardData awardData;
    }

    public class ApiGetCreditAwardsAwardData
    {
        [JsonProperty(PropertyName = "amount")]
        public long amount;

        [JsonProperty(PropertyName = "award_id")]
        public string awardId;

        [JsonProperty(PropertyName = "message")]
        public string message;
    }

    public class ApiRedeemCreditAwardsGoodResponse : BaseResponse
    {
        [JsonProperty(PropertyName = "success")]
        public bool success;

        /// <summary>
        /// Same wrapper shape as the get-awards reply, but its payload only reports how many
        /// credits were redeemed.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public ApiRedeemCreditAwardsAwardData awardData;
    }

    public class ApiRedeemCreditAwardsAwardData
    {
        [JsonProperty(PropertyName = "credits_redeemed")]
        public long creditsRedeemed;
    }

    //
    // REQUEST FAILURE REPLIES
    //

    public class ApiAuthFailureErrorResponse : BaseError
    {
        /// <summary>
        /// Only the default text changes. An errorMessageOverride still takes precedence through
        /// the base ErrorMessage.
        /// </summary>
        protected override string DefaultErrorMessage
        { 
            get {
                return "Security verification has failed. Please try again later.";
            }
        }
    }

    public class ApiTimeoutErrorResponse : BaseError
    {
        protected override string DefaultErrorMessage {
            get {
                return "The request has timed out. Please verify that your Internet connection is properly configured and try again.";
            }
        }
    }

    public class ApiFailedDeserializationErrorResponse : BaseError
    {
        public string ErrorResponse;

        /// <summary>
        /// Stores the given text in ErrorResponse, which ErrorMessage never reads. The message
        /// shown to users therefore stays the default unless errorMessageOverride is set.
        /// </summary>
        public ApiFailedDeserializationErrorResponse(string error)
        {
            this.ErrorResponse = error;
        }

        /// <summary>
        /// Returns the same wording as the base default.
        /// </summary>
        protected override string DefaultErrorMessage {
            get {
                return "There was an error processing your request. Please try again later.";
            }
        }
    }

    public class ApiInternalFailureErrorResponse : BaseError
    {
        protected override string DefaultErrorMessage {
            get {
                return "Request failed. Please try again later.";
            }
        }
    }

    // something the sg gateway sends that we don't understand

    public class ApiSgGatewayErrorResponse : BaseError
    {
        /// <summary>
        /// Typed as object, so Newtonsoft keeps whatever JSON arrives under "form" as a JToken (an
        /// object, array or value) without a fixed shape.
        /// </summary>
        [JsonProperty(PropertyName = "form")]
        public object form;

        [JsonProperty(PropertyName = "PARTNER_NAME")]
        public string partnerName;

        [JsonProperty(PropertyName = "has_linked_account")]
        public bool hasLinkedAccount;

        /// <summary>
        /// Read from the reply but not used by ErrorMessage, which looks only at errors.
        /// </summary>
        [JsonProperty(PropertyName = "non_field_errors")]
        public List<string> nonFieldErrors = new List<string>();

        /// <summary>
        /// Starts empty so ErrorMessage can check Count when the key is absent.
        /// </summary>
        [JsonProperty(PropertyName = "errors")]
        public List<SgGatewayError> errors = new List<SgGatewayError>();

        /// <summary>
        /// Uses only the first string of the first error entry. If errors is empty, or its first
        /// entry holds no strings, it falls back to base.ErrorMessage (the override or the default
        /// text). "Invalid Player" is replaced with a friendlier sentence, and any other string is
        /// returned as received. When a message exists, errorMessageOverride is ignored.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                if (errors.Count == 0 || errors[0].error.Count == 0) return base.ErrorMessage;

                string error = errors[0].error[0];
                switch (error)
                {
                    default:
                        return error;

                    case "Invalid Player":
                        return "Invalid account number or pin, please try again.";
                }
            }
        }
    }

    // something the casino backend sends that we don't understand

    public class ApiStandardErrorResponse : BaseError
    {
        /// <summary>
        /// Starts empty so the Count check in ErrorMessage works when "errors" is missing.
        /// </summary>
        [JsonProperty(PropertyName = "errors")]
        public List<StandardErrorData> errors = new List<StandardErrorData>();

        /// <summary>
        /// Returns the first message of the first error when both exist, for example
        /// errors[0].messages ["Bad code", ...] yields "Bad code". Otherwise it falls back to the
        /// base override or default text.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                if (errors.Count > 0 && errors[0].messages.Count > 0)
                {
                    return errors[0].messages[0];
                }

                return base.ErrorMessage;
            }
        }
    }


    //
    // SHARED DATA
    //

    // bonus data data
    public class ApiBonusData
    {
        /// <summary>
        /// Shared by the collect-bonus and casino-user replies. All fields except the last are
        /// non-nullable and read 0 when absent.
        /// </summary>
        [JsonProperty(PropertyName="bonus_amount")]
        public long amount;

        [JsonProperty(PropertyName="bonus_time")]
        public long time;

        [JsonProperty(PropertyName = "next_bonus_level")]
        public long nextLevel;

        [JsonProperty(PropertyName = "next_bonus_level_amount")]
        public long nextLevelAmount;

        [JsonProperty(PropertyName = "min_time_period")]
        public long minTimePeriod;

        [JsonProperty(PropertyName = "actual_time_period")]
        public long actualTimePeriod;
        
        [JsonProperty(PropertyName = "multiplier")]
        public long multiplier;

        [JsonProperty(PropertyName = "current_time")]
        public long currentTime;

        /// <summary>
        /// Nullable, so a user who has never collected can be told apart from a time of 0.
        /// </summary>
        [JsonProperty(PropertyName = "bonus_last_collected_time")]
        public long? lastCollectedTime;
    }

    public class ApiUserProgressionData
    {
        /// <summary>
        /// Experience is a long and level is an int, and both become 0 when the keys are absent.
        /// </summary>
        [JsonProperty(PropertyName="user_xp")]
        public long experience;
        
        [JsonProperty(PropertyName="user_level")]
        public int level;

        [JsonProperty(PropertyName="user_loyalty_id")]
        public string loyaltyId;
    }

    public class ApiUserCurrencyData
    {
        /// <summary>
        /// The player's credit balance, shared by the spin, bonus and user replies.
        /// </summary>
        [JsonProperty(PropertyName="user_credits")]
        public long credits;
    }

    public class ApiCasinoAdjustTokenPlatformData
    {
        /// <summary>
        /// One token set per platform. Either side is null when its key is missing.
        /// </summary>
        [JsonProperty(PropertyName = "ios")]
        public ApiCasinoAdjustTokenData iosToken;
        [JsonProperty(PropertyName = "android")]
        public ApiCasinoAdjustTokenData androidToken;
    }

    public class ApiCasinoAdjustTokenData
    {
        [JsonProperty(PropertyName = "p4f_register_event")]
        public string p4fRegisterEvent;
        [JsonProperty(PropertyName = "p4f_start_event")]
        public string p4fStartEvent;
        [JsonProperty(PropertyName = "iap_event")]
        public string iapEvent;
    }

    public class ApiCasinoRatingsPromptConditionsData
    {
        /// <summary>
        /// Both are non-nullable ints, so a missing condition reads as 0.
        /// </summary>
        [JsonProperty(PropertyName = "big_win_threshold")]
        public int bigWinThreshold;
        [JsonProperty(PropertyName = "after_x_spins")]
        public int afterXSpins;
    }

    public class ApiCasinoRatingsSettingsData
    {
        /// <summary>
        /// The credit amounts below are nullable, so an unsent reward stays null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "whats_wrong_choices")]
        public List<string> whatsWrongChoices;
        [JsonProperty(PropertyName = "completed_rating_credits")]
        public int? completedRatingCredits;
        [JsonProperty(PropertyName = "prompt_condition")]
        public ApiCasinoRatingsPromptConditionsData promptConditions;
        [JsonProperty(PropertyName = "declined_rating_credits")]
        public int? declinedRatingCredits;
    }
}
