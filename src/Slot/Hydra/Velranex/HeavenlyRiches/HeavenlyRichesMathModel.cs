/*
 * Supplies this slot's math: it registers the reel, weight and value table names it reads, draws
 * reel stops from per-reel weight tables, and decides per spin whether red envelope symbols stay
 * on the first reel. SetHydraClumpSymbols stores that decision before the base class builds the
 * clumps, and GetHydraClumpSymbol reads it for each symbol. It also fixes the free-spin counts and
 * exposes the red envelope prize and the scatter pays.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HeavenlyRiches
{
	public class HeavenlyRichesMathModel : HydraPhantomMathModel
	{
		private const string STR_CONST_MAIN = "Main";
		private const string STR_CONST_FREE = "Free";
		private const string STR_CONST_BANK_PROGRESSIVE_WEIGHTS = "RedEnvelopeTriggerWeight";
		private const string STR_CONST_RED_ENVELOPE_JACKPOT_PRIZE_VALUE = "RedEnvelopeJackpotValue";
		private const string STR_CONST_SCATTER_PAY_VALUES = "ScatterPay";
		private string[] strMainWeightedReels = new string[]
		{
			"MainWeightedReel1",
			"MainWeightedReel2",
			"MainWeightedReel3",
			"MainWeightedReel4",
			"MainWeightedReel5"
		};
		private string[] strFSWeightedReels = new string[]
		{
			"FreeWeightedReel1",
			"FreeWeightedReel2",
			"FreeWeightedReel3",
			"FreeWeightedReel4",
			"FreeWeightedReel5"
		};
		private bool bWillAddRedEnvelopesToReelStrips;
		public HeavenlyRichesMathModel()
		{
			// GetNextReelStop maps reel set 0 to the main weighted tables and any other set to the
			// free-spin tables.
			sReelProbKeys.Add(STR_CONST_MAIN);
			sReelProbKeys.Add(STR_CONST_FREE);
			for (int i = 0; i < 5; i++)
			{
				sWeightKeys.Add(strMainWeightedReels[i]);
				sWeightKeys.Add(strFSWeightedReels[i]);
			}
			sWeightKeys.Add(STR_CONST_BANK_PROGRESSIVE_WEIGHTS);
			sValueKeys.Add(STR_CONST_RED_ENVELOPE_JACKPOT_PRIZE_VALUE);
			sValueKeys.Add(STR_CONST_SCATTER_PAY_VALUES);
		}
		public bool WillAddRedEnvelopesToReelStrips
		{
			get
			{
				return bWillAddRedEnvelopesToReelStrips;
			}
			set
			{
				// Without cheats, the assigned value is ignored and a fresh weighted draw is
				// stored instead.
				bWillAddRedEnvelopesToReelStrips = (bIsCheatingEnabled ? value : ShouldWeAddRedEnvelopesToReelStrips());
			}
		}
		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			int iStripLength = iReelProbs[iReelSetId][iReel].Length;
			string id = (iReelSetId != 0) ? strFSWeightedReels[iReel] : strMainWeightedReels[iReel];
			int randomID = this.GetWeightTable(id).GetRandomID();
			int iOffset = 2;
			// Steps back two positions from the drawn ID, wrapping around: on a 40-stop strip, ID
			// 5 gives 3 and ID 0 gives 38. Adding the length first keeps the result non-negative.
			return (randomID + iStripLength - iOffset) % iStripLength;
		}
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			// The assigned draw is kept only when cheats are on; otherwise the setter draws again.
			WillAddRedEnvelopesToReelStrips = ShouldWeAddRedEnvelopesToReelStrips();
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}
		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			// Only the first reel changes: when envelopes are off for this spin, symbols 8 to 11
			// become their base symbols, so 9 becomes 6.
			if (iReel == 0 && !bWillAddRedEnvelopesToReelStrips && SymbolIsAnEnvelope(iClumpIndex))
			{
				return MapEnvelopeSymbolIDToBaseSymbolID(iClumpIndex);
			}
			return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
		}
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			// Five initial spins whatever the bonus symbol count, while a retrigger awards one
			// spin per bonus symbol.
			return 5;
		}
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return nBonusSymbols;
		}
		public long GetRedEnvelopePrize()
		{
			return GetArrayListValueAt(STR_CONST_RED_ENVELOPE_JACKPOT_PRIZE_VALUE, 0);
		}
		public int[] GetScatterSymbolPay()
		{
			return GetArrayList(STR_CONST_SCATTER_PAY_VALUES).ToArray();
		}
		private bool ShouldWeAddRedEnvelopesToReelStrips()
		{
			// Any weight table ID other than 0 means the envelopes are added.
			return GetWeightTable(STR_CONST_BANK_PROGRESSIVE_WEIGHTS).GetRandomID() != 0;
		}
		private bool SymbolIsAnEnvelope(int iSymbolIndex)
		{
			if (iSymbolIndex != 8)
			{
				switch (iSymbolIndex)
				{
				case 9:
				case 10:
				case 11:
					return true;
				default:
					return false;
				}
			}
			return true;
		}
		private int MapEnvelopeSymbolIDToBaseSymbolID(int iEnvelopeSymbolID)
		{
			switch (iEnvelopeSymbolID)
			{
			case 9:
				return 6;
			case 10:
			case 11:
				return 7;
			case 8:
				return 5;
			default:
				return iEnvelopeSymbolID;
			}
		}
	}
}
