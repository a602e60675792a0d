/*
 * Supplies overridable defaults for the free-spin bonus: 8 spins for the first award and for
 * retriggers, one pick per bonus symbol, and penny values. Subclasses must supply the reel
 * probabilities and the symbol pays.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot
{
	public abstract class WMSHHPMathClass : PhantomMathModel
	{
		public enum HHPPrizeTypes
		{
			EXTRA_SPIN_PRIZE_1,
			EXTRA_SPIN_PRIZE_2,
			EXTRA_SPIN_PRIZE_3,
			EXTRA_SPIN_PRIZE_PENNY,
			COUNT
		};

		protected PhantomArrayList<int> pListRedHot_FS_Picks = new PhantomArrayList<int>();

		protected WMSHHPMathClass()
		{
		}

		public virtual int GetRegularInitialSpins()
		{
			return 8;
		}

		public virtual int GetRegularRetriggerSpins()
		{
			return 8;
		}

		public virtual int GetRedHotRetriggerSpins()
		{
			return 8;
		}

		public virtual int GetNumberOfPicks(int nBonusSymbols)
		{
			return nBonusSymbols;
		}

		public virtual PhantomArrayList<int> GetRandomOrderOfPickemPrizes()
		{
			// Range excludes its integer maximum, so the field is shuffled 21 to 36 times in
			// place, and the same list object is returned, carrying that order into later calls.
			int nPrize1Pos = UnityEngine.Random.Range(
				21,
				37) ;
			for (int i = 0; i < nPrize1Pos; i++)
			{
				pListRedHot_FS_Picks.Shuffle();
			}
			return pListRedHot_FS_Picks;

		}

		public virtual int GetRedHotFSAdditionalPennyValue(int selectedPennyNumber)
		{
			// Picks 1 and 2, and any other number, give 5; pick 3 gives 20.
			switch (selectedPennyNumber)
			{
				case 1:
					{
						return 5;
					}
				case 2:
					{
						return 5;
					}
				case 3:
					{
						return 20;
					}
				default:
					{
						break;
					}
			}
			return 5;
		}


		public abstract void InitReelProbs(
				SlotReel[]  slotReels		);
 		public abstract void InitSymbolPays(
				int[,]	symbolPays,
				bool	hotHotModeActive);
	}
}
