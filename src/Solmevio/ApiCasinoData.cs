using System;
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// Public fields with no JsonProperty attributes, so incoming JSON keys must match these field
/// names exactly.
/// </summary>
[System.Serializable]
public class CasinoPartnerData {
    /// <summary>
    /// Stays null when the reply has no items array, so check it before iterating.
    /// </summary>
    public CasinoPartnerItem[] items;
}

[System.Serializable]
public class CasinoPartnerItem {
    /// <summary>
    /// The key used to pick a partner entry, in the same form as the ApiUrlDictionary keys.
    /// </summary>
    public string bundle_id;
    public string url;
}

namespace Solmevio {
    /// <summary>
    /// For parsing the JSON that may be returned from the casino data endpoint.
    /// </summary>
    public class ApiCasinoStateData {

        #region Api Properties

        /// <summary>
        /// Only the fields listed here are mapped; any other state keys in the reply are ignored.
        /// </summary>
        [JsonProperty(PropertyName = "state_code")]
        public string stateCode;

        /// <summary>
        /// Nullable so a missing id stays null rather than 0. CasinoInfo.StateData reads .Value, so
        /// a state without an id throws there.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int? stateId;

        [JsonProperty(PropertyName = "state_name")]
        public string stateName;

        #endregion
    }

    /// <summary>
    /// Class for parsing and containing standard error data.
    /// </summary>
    public class StandardErrorData {
        #region Api Properties
        /// <summary>
        /// The field is which the error took place.
        /// </summary>
        [JsonProperty(PropertyName = "field")]
        public string field;
        /// <summary>
        /// The standard error messages.
        /// </summary>
        [JsonProperty(PropertyName = "error")]
        public List<string> messages = new List<string>();
        #endregion
    }

    /// <summary>
    /// For parsing the JSON that may be returned from a hot offer endpoint.
    /// </summary>
    public class ApiHotOfferData {
        #region Api Properties
        /// <summary>
        /// Time in milliseconds at which offer will expire.
        /// </summary>
        [JsonProperty(PropertyName = "expires")]
        public long expiresAt;

        /// <summary>
        /// Time in milliseconds at which offer should have started.
        /// </summary>
        [JsonProperty(PropertyName = "start_time")]
        public long startTime;

        /// <summary>
        /// Current time in milliseconds according to the server.
        /// </summary>
        [JsonProperty(PropertyName = "current_time")]
        public long currentTime;

        /// <summary>
        /// The tinyIAP identifier for the offer.
        /// </summary>
        [JsonProperty(PropertyName = "iap_identifier")]
        public string iapIdentifier;

        /// <summary>
        /// The price of the offer.
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public string price;

        /// <summary>
        /// The quantity of credits received for buying offer.
        /// </summary>
        [JsonProperty(PropertyName = "credits")]
        public long credits;
        #endregion
    }

    /// <summary>
    /// For parsing the JSON that may be returned from the sneak peek object.
    /// </summary>
    public class ApiSneakPeekContainer {
        #region Api Properties
        /// <summary>
        /// Any of the three entries may be absent from the reply and then stays null. Check each
        /// one separately before use.
        /// </summary>
        [JsonProperty(PropertyName = "active")]
        public ApiSneakPeekData activeSneakPeek;

        [JsonProperty(PropertyName = "failure")]
        public ApiSneakPeekData failedSneakPeek;

        [JsonProperty(PropertyName = "cancelled")]
        public ApiSneakPeekData cancelledSneakPeek;
        # endregion
    }

    /// <summary>
    /// For parsing the JSON that may be returned from the sneak peek object.
    /// </summary>
    public class ApiSneakPeekData {
        #region Api Properties
        /// <summary>
        /// The timestamps are nullable so "not started" (null) is kept apart from a real value of
        /// 0.
        /// </summary>
        [JsonProperty(PropertyName = "time_offer_started")]
        public long? timeOfferStarted;

        [JsonProperty(PropertyName = "time_unlock_started")]
        public long? timeUnlockStarted;

        [JsonProperty(PropertyName = "reason")]
        public string reason;

        /// <summary>
        /// Non-nullable, so a missing threshold reads as 0 and cannot be told apart from an
        /// explicit 0.
        /// </summary>
        [JsonProperty(PropertyName = "threshold")]
        public long threshold;

        [JsonProperty(PropertyName = "game_group")]
        public string gameGroup;

        [JsonProperty(PropertyName = "game")]
        public string gameName;

        /// <summary>
        /// Null means no expiry was sent. unlockDuration below is non-nullable and falls back to 0.
        /// </summary>
        [JsonProperty(PropertyName = "unlock_expires")]
        public long? unlockExpiryDate;

        [JsonProperty(PropertyName = "unlock_duration")]
        public long unlockDuration;

        [JsonProperty(PropertyName = "offer_expires")]
        public long? offerExpiryDate;

        [JsonProperty(PropertyName = "offer_duration")]
        public long offerDuration;

        [JsonProperty(PropertyName = "nice_game_name")]
        public string niceGameName;

        [JsonProperty(PropertyName = "show_user")]
        public bool showUser;

        [JsonProperty(PropertyName = "progress_percentage")]
        public float progressPercentage;
        #endregion
    }

    /// <summary>
    /// For parsing the JSON that may be returned from a spin2win endpoint.
    /// </summary>
    public class ApiSpin2WinData {
        #region Api Properties
        [JsonProperty(PropertyName = "name")]
        public string name;

        /// <summary>
        /// Nullable enum. If the key is missing it stays null, but a value that matches no
        /// Spin2WinModalType member makes deserialization fail.
        /// </summary>
        [JsonProperty(PropertyName = "modal")]
        public Spin2WinModalType? modal;

        [JsonProperty(PropertyName = "expires")]
        public long expiresMillis;

        [JsonProperty(PropertyName = "start_ts")]
        public long startTimestamp;

        [JsonProperty(PropertyName = "end_ts")]
        public long endTimestamp;

        [JsonProperty(PropertyName = "end_date_string")]
        public string endDateString;

        /// <summary>
        /// Null means no qualifying bet was sent, which is different from a bet of 0.
        /// </summary>
        [JsonProperty(PropertyName = "qb_value")]
        public long? qualifyingBetAmount;

        [JsonProperty(PropertyName = "credits_award")]
        public long creditsAward;

        [JsonProperty(PropertyName = "spin_sum")]
        public bool spinSum;

        [JsonProperty(PropertyName = "total_spins_threshold")]
        public long totalSpinsThreshold;

        /// <summary>
        /// Null when the key is absent. Its entries are not linked to games by anything shown here,
        /// so any pairing rests on the order the server sends.
        /// </summary>
        [JsonProperty(PropertyName = "game_spin_counter")]
        public List<long> gameSpinCounter;

        /// <summary>
        /// Null when absent, so callers must check before counting or iterating.
        /// </summary>
        [JsonProperty(PropertyName = "games")]
        public List<ApiSpin2WinGameData> games;

        [JsonProperty(PropertyName = "chained")]
        public ApiSpin2WinChainedData chainedData;

        [JsonProperty(PropertyName = "award")]
        public ApiSpin2WinAwardData awardData;

        [JsonProperty(PropertyName = "upsight_data")]
        public ApiSpin2WinUpsightData upsightData;
        #endregion
    }

    /// <summary>
    /// The data for a specific spin2win game.
    /// </summary>
    public class ApiSpin2WinGameData {
        #region Api Properties

        [JsonProperty(PropertyName = "group")]
        public string group;

        [JsonProperty(PropertyName = "display_name")]
        public string display_name;

        [JsonProperty(PropertyName = "name")]
        public string name;

        [JsonProperty(PropertyName = "spins")]
        public long spins;
        #endregion
    }

    /// <summary>
    /// The data for spin2wins that are chained together.
    /// </summary>
    public class ApiSpin2WinChainedData {
        #region Api Properties

        [JsonProperty(PropertyName = "previous_game")]
        public string prevGame;

        [JsonProperty(PropertyName = "next_game")]
        public string nextGame;

        /// <summary>
        /// Both counters are nullable. A spin2win outside a chain is expected to leave them null.
        /// </summary>
        [JsonProperty(PropertyName = "total_spin2wins")]
        public long? totalSpin2Wins;

        [JsonProperty(PropertyName = "current_spin2win_number")]
        public long? currentSpin2WinNumber;
        #endregion
    }

    /// <summary>
    /// The data for the award in the spin2win.
    /// </summary>
    public class ApiSpin2WinAwardData {
        #region Api Properties

        [JsonProperty(PropertyName = "amount")]
        public long amount;

        [JsonProperty(PropertyName = "message")]
        public string message;

        [JsonProperty(PropertyName = "award_type")]
        public string awardType;

        [JsonProperty(PropertyName = "award_id")]
        public string awardId;
        #endregion
    }

    /// <summary>
    /// The upsight criteria used to filter players when using upsight mode.
    /// </summary>
    public class ApiSpin2WinUpsightData {
        #region Api Properties

        /// <summary>
        /// Each bound is nullable, and null means no limit on that side. A filter should skip a
        /// null bound rather than compare against 0.
        /// </summary>
        [JsonProperty(PropertyName = "req_min_level")]
        public long? requiredMinLevel;

        [JsonProperty(PropertyName = "req_max_level")]
        public long? requiredMaxLevel;

        [JsonProperty(PropertyName = "req_min_bank")]
        public long? requiredMinBankroll;

        [JsonProperty(PropertyName = "req_max_bank")]
        public long? requiredMaxBankroll;

        [JsonProperty(PropertyName = "req_min_last_spin")]
        public long? requiredMinLastSpin;

        [JsonProperty(PropertyName = "req_max_last_spin")]
        public long? requiredMaxLastSpin;

        [JsonProperty(PropertyName = "req_min_ltv")]
        public long? requiredMinLtv;

        [JsonProperty(PropertyName = "req_max_ltv")]
        public long? requiredMaxLtv;

        [JsonProperty(PropertyName = "req_min_last_purch")]
        public long? requiredMinLastPurch;

        [JsonProperty(PropertyName = "req_max_last_purch")]
        public long? requiredMaxLastPurch;

        /// <summary>
        /// Non-nullable, so a missing key reads as false.
        /// </summary>
        [JsonProperty(PropertyName = "req_linking")]
        public bool requiredLinking;

        [JsonProperty(PropertyName = "req_min_link_date")]
        public long? requiredMinLinkDate;

        [JsonProperty(PropertyName = "req_max_link_date")]
        public long? requiredMaxLinkDate;

        [JsonProperty(PropertyName = "req_min_reg_date")]
        public long? requiredMinRegDate;

        [JsonProperty(PropertyName = "req_max_reg_date")]
        public long? requiredMaxRegDate;
        #endregion
    }

    /// <summary>
    /// One row of loyalty details. The name and value come from the server as strings, with no
    /// conversion.
    /// </summary>
    public class LoyaltyAccountInfoItem {
        /// <summary>
        /// The name of the field from which the value will be displayed.
        /// </summary>
        [JsonProperty(PropertyName = "field_name")]
        public string name;
        /// <summary>
        /// The value to display.
        /// </summary>
        [JsonProperty(PropertyName = "field_value")]
        public string value;
        /// <summary>
        /// UserProfileManager key that this item come from
        /// </summary>
        [JsonProperty(PropertyName = "key")]
        public string key;
    }

    /// <summary>
    /// Same shape as StandardErrorData, but error is not initialized here, so it is null when the
    /// key is absent.
    /// </summary>
    public class SgGatewayError {
        #region Api Properties
        /// <summary>
        /// Which field triggered the error.
        /// </summary>
        [JsonProperty(PropertyName = "field")]
        public string field;
        /// <summary>
        /// Error messages on that field.
        /// </summary>
        [JsonProperty(PropertyName = "error")]
        public List<string> error;
        #endregion
    }
}
