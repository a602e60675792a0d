using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.LilRed
{
	/// <summary>
	/// The 96% math model the controller sets. The strips, weights and pays below are made for this
	/// build: the plainest form that fits the game's symbols (girl and wolf stacks, eight single
	/// symbols, wild, the bonus pair and the mystery clumps) on its five main and five colossal
	/// reels. Symbol IDs are the math indices the game's InitMathModel maps to its images.
	/// </summary>
	public class LilRed96Percent : LilRedSlotGame.LilRedMathClass
	{
		private const int WILD = 0;
		private const int GIRL = 8;
		private const int WOLF = 9;
		// AXEMAN, GRANDMA, BASKET, FLOWERS, SPADE, HEART, CLUB, DIAMOND run from 10 to 17.
		private const int SINGLE_FIRST = 10;
		private const int SINGLE_COUNT = 8;
		private const int BONUS_TOP = 44;
		private const int BONUS_BOTTOM = 45;
		private const int GIRL_BLOCK_1 = 60;
		private const int WOLF_BLOCK_1 = 64;
		private const int MYSTERY_BLOCK_1 = 68;
		private const int COLOSSAL_WILD = 72;
		private const int COLOSSAL_SINGLE_FIRST = 77;
		private const int COLOSSAL_BONUS_TOP = 88;
		private const int COLOSSAL_BONUS_BOTTOM = 89;
		private const int COLOSSAL_GIRL_BLOCK_1 = 90;
		private const int COLOSSAL_WOLF_BLOCK_1 = 102;
		private const int COLOSSAL_MYSTERY_BLOCK_1 = 114;

		private const int MAIN_REEL_COUNT = 5;
		private const int BASE_FREE_SPINS = 5;
		private const int MIN_BONUS_SYMBOLS = 3;

		private PhantomWeightTable[] symbolList = new PhantomWeightTable[2];
		private PhantomWeightTable secondarySymbolList;

		// Image indices drawn for this spin's mystery clumps.
		private int revealSymbol = 0;
		private int secondaryRevealSymbol = 0;

		public override void InitWeightTables()
		{
			for (int i = 0; i < 2; i++)
			{
				symbolList[i] = new PhantomWeightTable();
				// The wild comes up a little more often in free spins.
				symbolList[i].Add(symbolImageIndices[WILD], i == 0 ? 8 : 12);
				symbolList[i].Add(symbolImageIndices[GIRL], 10);
				symbolList[i].Add(symbolImageIndices[WOLF], 10);
				for (int s = 0; s < SINGLE_COUNT; s++)
				{
					symbolList[i].Add(symbolImageIndices[SINGLE_FIRST + s], 12);
				}
			}

			// Used on the colossal reels when the wild was drawn: any symbol but the wild.
			secondarySymbolList = new PhantomWeightTable();
			secondarySymbolList.Add(symbolImageIndices[GIRL], 1);
			secondarySymbolList.Add(symbolImageIndices[WOLF], 1);
			for (int s = 0; s < SINGLE_COUNT; s++)
			{
				secondarySymbolList.Add(symbolImageIndices[SINGLE_FIRST + s], 1);
			}
		}

		public override void SetRevealSymbol(bool bDoingFreeSpins)
		{
			// The game first asks in InitPreAssetVariables, before its InitMathModel gives the
			// image table: until the tables are built the picks stay as they start.
			if (secondarySymbolList == null)
			{
				return;
			}
			revealSymbol = symbolList[bDoingFreeSpins ? 1 : 0].GetRandomID();
			secondaryRevealSymbol = secondarySymbolList.GetRandomID();
		}

		/// <summary>
		/// Piece position of a mystery clump image: 0 to 3 on the main reels, 0 to 7 on the colossal
		/// ones; -1 for any other image.
		/// </summary>
		public override int GetClumpSymbolOffset(int symbol)
		{
			for (int i = 0; i < 4; i++)
			{
				if (symbol == symbolImageIndices[MYSTERY_BLOCK_1 + i])
				{
					return i;
				}
			}
			for (int i = 0; i < 8; i++)
			{
				if (symbol == symbolImageIndices[COLOSSAL_MYSTERY_BLOCK_1 + i])
				{
					return i;
				}
			}
			return -1;
		}

		public override int GetSymbolImageIndex(int symbol, int reel, bool bDoingFreeSpins)
		{
			int offset = GetClumpSymbolOffset(symbol);

			if (offset != -1)
			{
				return GetSymbolToRevealOnReel(offset, bDoingFreeSpins, reel < MAIN_REEL_COUNT, reel);
			}

			return symbol;
		}

		/// <summary>
		/// Every mystery clump of a spin shows the same symbol: a girl or wolf clump shows its stack
		/// piece by piece, a single symbol fills the clump. On the colossal reels a drawn wild gives
		/// way to the secondary pick.
		/// </summary>
		public override int GetSymbolToRevealOnReel(int clusterOffset, bool bDoingFreeSpins, bool bMainReelSet, int reel)
		{
			int symbol = revealSymbol;

			if (symbol == symbolImageIndices[WILD])
			{
				if (bMainReelSet)
				{
					return symbol;
				}
				symbol = secondaryRevealSymbol;
			}

			if (symbol == symbolImageIndices[GIRL])
			{
				return symbolImageIndices[bMainReelSet ? GIRL_BLOCK_1 : COLOSSAL_GIRL_BLOCK_1] + clusterOffset;
			}
			if (symbol == symbolImageIndices[WOLF])
			{
				return symbolImageIndices[bMainReelSet ? WOLF_BLOCK_1 : COLOSSAL_WOLF_BLOCK_1] + clusterOffset;
			}
			if (bMainReelSet)
			{
				return symbol;
			}
			return symbolImageIndices[COLOSSAL_SINGLE_FIRST] + (symbol - symbolImageIndices[SINGLE_FIRST]);
		}

		private void AddRun(List<int> strip, int first, int count)
		{
			for (int i = 0; i < count; i++)
			{
				strip.Add(symbolImageIndices[first + i]);
			}
		}

		/// <summary>
		/// Main reels: each single symbol twice, the wild, the girl and wolf stacks and a mystery
		/// clump, and the bonus pair on reels 1, 3 and 5. Colossal reels: the same in runs of four
		/// and stacks of eight, the bonus pair on their first, third and fifth reel.
		/// </summary>
		public override void SetReelProbs(SlotReel[] slotReels)
		{
			for (int reel = 0; reel < slotReels.Length && reel < 2 * MAIN_REEL_COUNT; reel++)
			{
				bool main = reel < MAIN_REEL_COUNT;
				int run = main ? 2 : 4;
				List<int> strip = new List<int>();

				for (int s = 0; s < SINGLE_COUNT; s++)
				{
					// The singles start at a different place on each reel.
					int single = (s + reel) % SINGLE_COUNT;
					for (int i = 0; i < run; i++)
					{
						AddRun(strip, (main ? SINGLE_FIRST : COLOSSAL_SINGLE_FIRST) + single, 1);
					}
					if (s == 1)
					{
						AddRun(strip, main ? GIRL_BLOCK_1 : COLOSSAL_GIRL_BLOCK_1, run * 2);
					}
					else if (s == 3)
					{
						AddRun(strip, main ? MYSTERY_BLOCK_1 : COLOSSAL_MYSTERY_BLOCK_1, run * 2);
					}
					else if (s == 5)
					{
						AddRun(strip, main ? WOLF_BLOCK_1 : COLOSSAL_WOLF_BLOCK_1, run * 2);
					}
					else if (s == 6)
					{
						for (int i = 0; i < run; i++)
						{
							AddRun(strip, main ? WILD : COLOSSAL_WILD, 1);
						}
					}
					else if (s == 7 && reel % 2 == 0)
					{
						AddRun(strip, main ? BONUS_TOP : COLOSSAL_BONUS_TOP, 1);
						AddRun(strip, main ? BONUS_BOTTOM : COLOSSAL_BONUS_BOTTOM, 1);
					}
				}

				slotReels[reel].InitReelStrip(strip.ToArray(), strip.Count);
			}
		}

		public override void InitReelProbs(SlotReel[] slotReels)
		{
			SetReelProbs(slotReels);
			RandomizeAllReelPositions(slotReels);
		}

		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
			SetFreeSpinReelProbs(slotReels);
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Free spins play on the base strips; only the reveal weights differ.
		/// </summary>
		public override void SetFreeSpinReelProbs(SlotReel[] slotReels)
		{
			SetReelProbs(slotReels);
		}

		/// <summary>
		/// Pays for three, four and five of a kind; every piece of a stack pays as its stack, and the
		/// colossal images pay as their main ones.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			int[] singlePays = { 100, 80, 60, 50, 30, 30, 20, 20 };

			for (int set = 0; set < 2; set++)
			{
				bool main = set == 0;
				AddSymbolPay(symbolImageIndices[main ? WILD : COLOSSAL_WILD], 0, 0, 50, 150, 500);
				for (int i = 0; i < (main ? 4 : 8); i++)
				{
					AddSymbolPay(symbolImageIndices[(main ? GIRL_BLOCK_1 : COLOSSAL_GIRL_BLOCK_1) + i], 0, 0, 40, 100, 300);
					AddSymbolPay(symbolImageIndices[(main ? WOLF_BLOCK_1 : COLOSSAL_WOLF_BLOCK_1) + i], 0, 0, 30, 80, 250);
				}
				for (int s = 0; s < SINGLE_COUNT; s++)
				{
					int pay = singlePays[s];
					AddSymbolPay(symbolImageIndices[(main ? SINGLE_FIRST : COLOSSAL_SINGLE_FIRST) + s], 0, 0, pay / 10, pay / 4, pay);
				}
			}
			AddSymbolPay(symbolImageIndices[BONUS_TOP], 0, 0, 2, 5, 20);

			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				for (int j = 0; j < m_iNumberOfReels; j++)
				{
					slotGameSymbolPays[i, j] = GetSymbolPay(i, j);
				}
			}
		}

		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			return BASE_FREE_SPINS + (nBonusSymbols - MIN_BONUS_SYMBOLS);
		}

		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return GetNumberOfInitialFreeSpins(nBonusSymbols);
		}

		public override int GetFreeSpinMultiplier()
		{
			return 2;
		}
	}
}
