/*
 * Counts how many reels in a row, starting at reel 0, show a bonus symbol, and notes whether both
 * red and green bonus symbols appear among them. Each count resets both color flags and stops at
 * the first reel without a bonus symbol; IsBonusMixed reads the flags from the latest count.
 * SetReelSet must supply the reels first.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD
{
	class ScatterBonusRound
	{
		private HydraReelSet CurrentReelSet;
		private bool RedBonusPresent;
		private bool GreenBonusPresent;

		public ScatterBonusRound()
		{
		}

		public void InitScatter()
		{
		}

		public void SetReelSet(HydraReelSet newReelSet)
		{
			CurrentReelSet = newReelSet;
		}

		public int FindNumberOfConsecutiveScatterSymbols()
		{
			RedBonusPresent = false;
			GreenBonusPresent = false;
			
			int consecutiveScatterSymbols = 0;

			// Reels 0 and 1 with bonus symbols and reel 2 without give 2, whatever later reels
			// show.
			for (int i = 0; i < CurrentReelSet.GetNumberOfReels(); i++)
			{
				if (FoundScatterSymbolInReel(i))
				{
					consecutiveScatterSymbols++;
				}
				else
				{
					break;
				}
			}
			return consecutiveScatterSymbols;
		}
		private bool FoundScatterSymbolInReel(int currentReel)
		{
			HydraSlotReel reelAnimation = CurrentReelSet.GetReel(currentReel);
			
			for (int i = 1; i <= reelAnimation.GetNumberOfVisibleRows(); i++)
			{
				// Only the first bonus symbol on a reel is colored, because the scan returns
				// there.
				if (reelAnimation.GetHydraSymbolOnRow(i).IsBonusSymbol())
				{
					SetBonusColor(reelAnimation.GetHydraSymbolOnRow(i));
					return true;
				}
			}
			return false;
		}
		private void SetBonusColor(HydraSymbol currentSymbol)
		{
			if (currentSymbol.GetIndex() <= WickedDragonSlotEnums.SYMBOL_START_GREEN)
			{
				RedBonusPresent = true;
			}
			else
			{
				GreenBonusPresent = true;
			}
		}
		public bool IsBonusMixed()
		{
			return RedBonusPresent && GreenBonusPresent;
		}
	}
}
