namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Shared base of the colossal reel games in their jackpot party form: the colossal family's
	/// two reel sets, colossal wilds and bonus symbols, on which the games build their own
	/// jackpot party screens. Its games use the family's math model (ColossalMathClass) and every
	/// member they call is the colossal family's own.
	/// </summary>
	public abstract class JackpotPartyColossalReelsSlotGame : TORVOVANColossalReelsSlotGame
	{
	}
}
