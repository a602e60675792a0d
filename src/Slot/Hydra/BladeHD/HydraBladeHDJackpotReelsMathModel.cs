namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
	/// <summary>
	/// The Hydra math of the Blade HD jackpot reel games (Dancing in Rio HD, Pirate Queen HD): each
	/// spin a reel is framed as a jackpot reel by the math's weight table; the jackpots pay their
	/// multiples of the total bet. Each key must match a table name in the math file.
	/// </summary>
	public class HydraBladeHDJackpotReelsMathModel : HydraPhantomMathModel
	{
		private const string REEL_SET_MAIN = "Main";
		private const string REEL_SET_FREE = "Free";

		private const string STR_CONST_FS_AWARDED = "FreeSpinsAwarded";
		private const string STR_CONST_JACKPOT_REEL = "JackpotReel";
		private const string STR_CONST_JACKPOT_MULTIPLIERS = "JackpotMultipliers";
		private const string STR_CONST_BONUS_GUARANTEE = "BonusGuarantee";

		public HydraBladeHDJackpotReelsMathModel()
		{
			sReelProbKeys.Add(REEL_SET_MAIN);
			sReelProbKeys.Add(REEL_SET_FREE);

			// The trigger and the retrigger read the same table.
			sFSKeys.Add(STR_CONST_FS_AWARDED);
			sFSKeys.Add(STR_CONST_FS_AWARDED);

			sWeightKeys.Add(STR_CONST_JACKPOT_REEL);
			sValueKeys.Add(STR_CONST_JACKPOT_MULTIPLIERS);
			sValueKeys.Add(STR_CONST_BONUS_GUARANTEE);
		}

		/// <summary>One draw a reel: a reel whose draw is 1 is a jackpot reel this spin.</summary>
		public bool[] GetJackpotReels(int iReelCount)
		{
			bool[] bReels = new bool[iReelCount];
			for (int i = 0; i < iReelCount; i++)
			{
				bReels[i] = GetWeightTable(STR_CONST_JACKPOT_REEL).GetRandomID() == 1;
			}
			return bReels;
		}

		/// <summary>The jackpot's multiple of the total bet: Major 0, Minor 1, Mini 2.</summary>
		public int GetJackpotMultiplier(int iTier)
		{
			return GetArrayListValueAt(STR_CONST_JACKPOT_MULTIPLIERS, iTier);
		}

		public int GetBonusGuaranteeMultiplier()
		{
			return GetArrayListValueAt(STR_CONST_BONUS_GUARANTEE, 0);
		}
	}
}
