namespace Solmevio
{
	/// <summary>
	/// The loyalty gateway token that the native side hands in at start-up, sent to the server
	/// after log-in.
	/// </summary>
	public static class MCLoyaltyInfo
	{
		public static string MCLoyaltyToken { get; set; }
	}
}
