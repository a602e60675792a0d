/*
 * Holds the casino data response as process-wide static state and exposes its fields as typed
 * properties. SetCasinoInfo stores the response. It then derives the data server's host, port and
 * path from the response's CDN URL and copies the tournament refresh interval into
 * TournamentManager. Every property except CasinoData and MCLoyaltyEnabled reads the stored
 * response directly. Reading them before a non-null response is set throws NullReferenceException,
 * and each one that unwraps a nullable with .Value throws InvalidOperationException when that
 * field is null. The GetDataServer* methods only read the values that SetCasinoInfo derived, so
 * their results reflect the most recent non-null response.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solmevio {
    /// <summary>
    /// One state entry, built by StateData from an ApiCasinoStateData. The id is non-nullable here,
    /// so the builder must unwrap the API's nullable id.
    /// </summary>
    public class StateDataObject {
        public string state_code;
        public string state_name;
        public int id;

        public StateDataObject(int id, string state_code, string state_name) {
            this.id = id;
            this.state_code = state_code;
            this.state_name = state_name;
        }
    }

// class used for running special code for different casinopartners
public static class CasinoInfo
{
    /// <summary>
    /// Null until SetCasinoInfo receives a response. SetCasinoInfo replaces it on each call, and
    /// passing null clears it.
    /// </summary>
    static Solmevio.ApiCasinoDataGoodResponse casinoData = null;
    
    // app server root path
    public static string sAppServerHostName;
    public static string sAppServerHostNameWithoutHTTPandSlash;

    // data server root path that includes host name and base data server path
    public static string sDataServerHostName;
    public static string sDataServerHostNameWithoutHTTPandSlash;
    public static string sDataServerPath;
    /// <summary>
    /// Taken from Uri.Port, so when the URL names no port it is the scheme default, 443 for https
    /// or 80 for http. It stays 0 until SetAppHostName first runs.
    /// </summary>
    public static int sDataServerPort;

    /// <summary>
    /// Used as the source URL whenever the response's mobileCdnUrl is null or empty.
    /// </summary>
    private const string FALLBACK_DATA_URL = "https://s3.amazonaws.com/prod-pff-mobile-media";
    private const string LOCAL_DATA_URL = "https://s3.amazonaws.com/pa-pff-mobile-media";

    /// <summary>
    /// The response is stored before SetAppHostName runs because AssetDataUrl reads it back from
    /// casinoData. A null response clears the data but leaves the previously derived host fields
    /// and the tournament interval unchanged.
    /// </summary>
    public static void SetCasinoInfo(Solmevio.ApiCasinoDataGoodResponse responseData)
    {
        casinoData = responseData;

        if (casinoData != null) {
            SetAppHostName(AssetDataUrl);

            TournamentManager.TimeBetweenUpdates = responseData.tournamentsClientRefreshFrequencySeconds;
        }
    }

    public static Solmevio.ApiCasinoDataGoodResponse CasinoData
    {
        get { 

            return casinoData; 
        }
    }

    /// <summary>
    /// Unlike most properties here, this one returns false when no data is set. With data present,
    /// a null syncGatewayToken still makes .Value throw InvalidOperationException.
    /// </summary>
    public static bool MCLoyaltyEnabled
    {
        get { 
            bool ret = false;
            if (casinoData != null) {
                ret = casinoData.syncGatewayToken.Value;
            }
            return ret; 
        }
    }

    public static string AssetDataUrl{
        get {
            return casinoData.mobileCdnUrl;
        }
    }

    public static string CasinoName
    {
        get { 
            return casinoData.casinoName; 
        }
    }
    public static string KontagentKey
    {
        get { 
            return casinoData.upsightApiKeyAndroid; 
        }
    }
    public static string AppURL
    {
        get { 
            return casinoData.appUrlAndroid; 
        }
    }
    /// <summary>
    /// Like every .Value read below, this throws InvalidOperationException if the stored nullable
    /// is null, instead of falling back to a default.
    /// </summary>
    public static int UserPadding
    {
        get { 
            return casinoData.userPadding.Value; 
        }
    }
    public static string UsernameFieldName
    {
        get { 
            return casinoData.usernameFieldName; 
        }
    }
    public static string PasswordFieldName
    {
        get { 
            return casinoData.passwordFieldName; 
        }
    }
    public static string EmailLoginFieldName
    {
        get { 
            return casinoData.emailLoginFieldName; 
        }
    }
    public static string EmailRegistrationFieldName
    {
        get { 
            return casinoData.emailRegisterFieldName; 
        }
    }
    public static string EmailRegistrationPasswordFieldName
    {
        get { 
            return casinoData.emailRegisterPasswordFieldName; 
        }
    }
    public static bool LoyaltyLoginEnabled
    {
        get { 
            return casinoData.enableLoyaltyLogin.Value; 
        }
    }
    public static bool RegistrationEnabled
    {
        get { 
            return casinoData.registrationEnabled.Value; 
        }
    }

    public static int PremiumGameRequiredLevel
    {
        get { 
            return casinoData.premiumGameRequiredLevel.Value; 
        }
    }
    /// <summary>
    /// The hex string is converted again on every read, and the result is not cached.
    /// </summary>
    public static Color DashboardTintColor
    {
        get { 
            return ColorUtils.HexStringToColor(casinoData.dashboardTintColorString); 
        }
    }
    public static int DashboardBackgroundColorEnum
    {
        get { return casinoData.dashboardColorEnumInt; }
    }
    public static bool LoyaltyLinkingEnabled
    {
        get { 
            return casinoData.profileEnabled.Value; 
        }
    }
    public static int GatewayVersion
    {
        get { 
            return casinoData.gatewayVersion.Value; 
        }
    }
    public static bool HasStates
    {
        get { 
            return casinoData.hasStates.Value; 
        }
    }
    public static string MobileCdnUrl
    {
        get { 
            return casinoData.mobileCdnUrl; 
        }
    }
    public static string MobilePartnersAssetsRoot
    {
        get { 
            return casinoData.mobilePartnerAssetsRoot; 
        }
    }

    /// <summary>
    /// Returns null when HasStates is false or partnerStates is null; otherwise it builds a new
    /// list on every call, in the order of partnerStates. HasStates itself throws if hasStates is
    /// null, and any entry without an id throws at stateId.Value.
    /// </summary>
    public static List<Solmevio.StateDataObject> StateData
    {
        get { 
            if (!HasStates) {
                return null;
            } else { 
                var stateCatalogue = casinoData.partnerStates;
                if (stateCatalogue == null) {
                    return null;
                }
                else {
                    var stateData = new List<Solmevio.StateDataObject>();
                    foreach (var state in stateCatalogue) {
                        stateData.Add(new Solmevio.StateDataObject(state.stateId.Value, state.stateCode, state.stateName));
                    }
                    return stateData;
                }
            }
        }
    }

    public static bool EnableRegistrationLegal
    {
        get { 
            return casinoData.enableRegistrationLegal.Value; 
        }
    }

    public static string GoogleAPIKey
    {
        get { 
            return casinoData.googleApiPublicKey; 
        }
    }

    public static bool? PromoCodeIosActive
    {
        get { 
            return casinoData.promoCodeIosActive; 
        }
    }

    /// <summary>
    /// Gets the platform-specific tokens for the adjust SDK
    /// </summary>
    public static Solmevio.ApiCasinoAdjustTokenPlatformData AdjustTokens
    {
        get { return casinoData.adjustTokens; }
    }

    /// <summary>
    /// Text that appears in Accept button
    /// </summary>
    public static string AccountLinkingCredits
    {
        get { return casinoData.accountLinkingCredits; }
        // The setter writes into the shared response object, so every later reader sees the new
        // text until SetCasinoInfo replaces the response.
        set { casinoData.accountLinkingCredits = value; }
    }

    /// <summary>
    /// Text that replaces the "player account details" header
    /// </summary>
    public static string HeaderAccountInfo
    {
        get { return casinoData.headerAccountInfo; }
    }

    /// <summary>
    /// Text that appears under "earn rewards for slots in 'Loyalty' settings menu"
    /// </summary>
    public static string SettingsLoyaltyText
    {
        get { return casinoData.settingsLoyaltyText; }
    }

    /// <summary>
    /// Text that appears in top header of account linking modal when user is not logged in
    /// </summary>
    public static string HeaderAccountLink
    {
        get { return casinoData.headerAccountLink; }
    }

    /// <summary>
    /// Text that appears under account linking header when user is not logged in
    /// </summary>
    public static string SubheaderAccountLink
    {
        get { return casinoData.subheaderAccountLink; }
    }

    /// <summary>
    /// Toggle that controls whether or not player account details should be hidden in Loyalty Settings
    /// </summary>
    public static bool? LoyaltyEarningsToggle
    {
        get { return casinoData.loyaltyEarningsToggle; }
    }

    public static bool? LoyaltyEarningsNagToggle
    {
        get { return casinoData.loyaltyEarningsNagToggle; }
    }
    
    public static string LoyaltyPointsEarningNagText
    {
        get { return casinoData.loyaltyPointsEarningNagText; }
    }

    public static string LoyaltyLinkNagText
    {
        get { return casinoData.loyaltyLinkNagText; }
    }

    public static int? LoyaltyLinkNagModalThreshold
    {
        get { return casinoData.loyaltyLinkNagModalThreshold; }
    }

    public static int? LoyaltyPointsEarningNagThreshold
    {
        get { return casinoData.loyaltyPointsEarningNagThreshold; }
    }


    /// <summary>
    /// Splits the URL into the static host, port and path fields. The Uri constructor throws
    /// UriFormatException for a relative or malformed URL. If the scheme is neither http nor https,
    /// sDataServerHostName keeps its previous value while the other fields are still updated.
    /// </summary>
    static void SetAppHostName(string url) {
        if (null == url || 0 == url.Length) {
            url = FALLBACK_DATA_URL;
        }

        var uri = new Uri(url);
        sDataServerHostNameWithoutHTTPandSlash = uri.Host;
        if (uri.Scheme == Uri.UriSchemeHttp) {
            sDataServerHostName = "http://" + sDataServerHostNameWithoutHTTPandSlash;
        } else if (uri.Scheme == Uri.UriSchemeHttps) {
            sDataServerHostName = "https://" + sDataServerHostNameWithoutHTTPandSlash;
        }

        sDataServerPort = uri.Port;

        // Trace: an absolute path of "/media/" loses its one trailing slash and becomes "/media".
        // A bare root "/" becomes "", so later paths then start at the fixed folder. Only one
        // trailing slash is removed.
        sDataServerPath = uri.AbsolutePath;
        if (sDataServerPath.Length > 0) {
            // remove last character if it is "/"
            if(sDataServerPath[sDataServerPath.Length - 1].Equals('/')) {
                sDataServerPath = sDataServerPath.Remove(sDataServerPath.Length - 1);
            }
        }
    }

    public static string GetDataServerHostName(bool bHasHTTPandSlash)
    {
        if (bHasHTTPandSlash) {
            return sDataServerHostName;
        } else {
            return sDataServerHostNameWithoutHTTPandSlash;
        }
    }

    /// <summary>
    /// The platform folder is always "android/". With sDataServerPath "/media", this returns
    /// "/media/assetbundles/android/".
    /// </summary>
    public static string GetDataServerAssetPath()
    {
        string platformAssetFolder = "/assetbundles/";

        platformAssetFolder += "android/";

        return sDataServerPath + platformAssetFolder;
    }

	/// <summary>
	/// With sDataServerPath "/media" and isTablet true, this returns
	/// "/media/img/slotIcons/tablet/"; with isTablet false, the last folder is "phone/".
	/// </summary>
	public static string GetDataServerImagePath(bool isTablet) {
		string imgPath = "/img/slotIcons/";
		string platformPath = "phone/";
		if (isTablet) {
			platformPath = "tablet/";
		}

		return sDataServerPath + imgPath + platformPath;
	}

    public static int GetDataServerPort() {
        return sDataServerPort;
    }   
}
}
