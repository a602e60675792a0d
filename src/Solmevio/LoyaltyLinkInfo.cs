/*
 * Reads loyalty settings from CasinoInfo and supplies a fallback whenever a value is missing. Text
 * properties return their default when the configured string is null or empty, integer thresholds
 * default to 10 when unset, and the earning toggles default to false. LinkCredits is kept as a
 * string in CasinoInfo and converted to and from a long.
 */
using System;

namespace Solmevio
{
    public static class LoyaltyLinkInfo
    {
	/// <summary>
	/// A missing value reads as "0", so the getter returns 0; the setter writes the number back as
	/// its decimal string.
	/// </summary>
	public static long LinkCredits
	{
	    get {
		return System.Convert.ToInt64(_NullCheckReturnString(CasinoInfo.AccountLinkingCredits, "0"));
	    }
	    set { CasinoInfo.AccountLinkingCredits = value.ToString(); }
	}
	
	public static string Text_SettingsLink
	{
	    get { return _NullCheckReturnString(CasinoInfo.SettingsLoyaltyText, "Loyalty Account"); }
	}

	public static string Text_LinkHeader
	{
	    get { return _NullCheckReturnString(CasinoInfo.HeaderAccountLink, "Link Accounts"); }
	}

	public static string Text_LinkSubheader
	{
	    get { return _NullCheckReturnString(CasinoInfo.SubheaderAccountLink, "Earn credits when you link your loyalty account!"); }
	}

	public static string Text_IDPlaceholder
	{
	    get { return _NullCheckReturnString(CasinoInfo.UsernameFieldName, "Loyalty ID #"); }
	}

	public static string Text_PINPlaceholder
	{
	    get { return _NullCheckReturnString(CasinoInfo.PasswordFieldName, "PIN"); }
	}

	public static string Text_InfoHeader
	{
	    get { return _NullCheckReturnString(CasinoInfo.HeaderAccountInfo, "Marquee Account Info"); }
	}

	/// <summary>
	/// True when linking is enabled and the earnings toggle is set; an unset toggle counts as off.
	/// </summary>
	public static bool IsLoyaltyEarningsEnabled
	{
	    get { return CasinoInfo.LoyaltyLinkingEnabled && _SafelyReturnBool(CasinoInfo.LoyaltyEarningsToggle, false); }
	}

	/// <summary>
	/// Builds on IsLoyaltyEarningsEnabled, so the nag can be on only when earnings are on as well.
	/// </summary>
	public static bool IsLoyaltyEarningsNagEnabled
	{
	    get { return IsLoyaltyEarningsEnabled && _SafelyReturnBool(CasinoInfo.LoyaltyEarningsNagToggle, false); }
	}

	public static int LoyaltyLinkNagThreshold
	{
	    get { return _SafelyReturnInt(CasinoInfo.LoyaltyLinkNagModalThreshold, 10); }
	}
	
	public static string LoyaltyLinkNagText
	{
	    get { return _NullCheckReturnString(CasinoInfo.LoyaltyLinkNagText, "Earn tier points on each purchase!"); }
	}

	public static int LoyaltyPointsEarningNagThreshold
	{
	    get { return _SafelyReturnInt(CasinoInfo.LoyaltyPointsEarningNagThreshold, 10); }
	}

	public static string LoyaltyPointsEarningNagText
	{
	    get { return _NullCheckReturnString(CasinoInfo.LoyaltyPointsEarningNagText, "Earn tier points on each purchase!"); }
	}
	
	/// <summary>
	/// Treats an empty string the same as null, so a blank configured text still gets the default.
	/// </summary>
	private static string _NullCheckReturnString(string keyToCheck, string defaultReturnString)
	{
	    string ret = keyToCheck;
	    if (String.IsNullOrEmpty(ret))
	    {
		return defaultReturnString;
	    }
	    else
	    {
		return ret;
	    }
	}

	private static int _SafelyReturnInt(int? toCheck, int defaultValue)
	{
	    if (toCheck == null)
	    {
		return defaultValue;
	    }

	    return (int)toCheck;
	}

	private static bool _SafelyReturnBool(bool? toCheck, bool defaultValue)
	{
	    if (toCheck == null)
	    {
		return defaultValue;
	    }

	    return (bool)toCheck;
	}	
    }
}
