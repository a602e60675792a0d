using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot
{
	/// <summary>
	/// Celebrations of the colossal jackpot games: the Blade celebrations (the games use the Blade
	/// bangups, stingers and big win art), with the big win count drawn at a scale of their own.
	/// </summary>
	public class HydraColossalJackpotsSlotCelebrations : HydraBladeSlotCelebrations
	{
		public HydraColossalJackpotsSlotCelebrations(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash, countupFreeSpinsInstantly)
		{
		}

		/// <summary>Scale of the big win count; call it after SetBigWinFont.</summary>
		public void SetBigWinFontScale(float fScale)
		{
			if (pSprite_BigWinCountupText != null)
			{
				pSprite_BigWinCountupText.SetScale(fScale);
			}
		}
	}
}
