namespace RENNOTIA.Foundation.Slot.OMGKittens
{
	/// <summary>
	/// Reel strips, cat reels, multiplier weights and pays for the OMG Kittens math model. The
	/// values are made for this build. The symbols are math ids as OMGKittensSlotGame.InitMathModel
	/// maps them: 8, 9 and 10 the milk, yarn and collar, 51 the fishbowl scatter, 41 the blank; on the
	/// cat reels each cat stands four stops tall (60 to 63 the tiger, 64 to 67 bubbles, 90 to 93
	/// whiskers, 102 to 105 the bonus on the fifth reel only) with four blanks after it. The fifth
	/// reel's multiplier symbols have no math id: they are the game's symbols 20 to 34, five for each
	/// cat, which take the place of the cat's bottom stop.
	/// </summary>
	public class OMGKittensMath96Percent : OMGKittensMathClass
	{
		private const int CAT_HEIGHT = 4;
		private const int MULTIPLIER_SYMBOL_FIRST = 20;
		private const int MULTIPLIERS_PER_CAT = 5;

		private static readonly int[][] baseStrips = new int[][] {
			new int[] { 8, 9, 10, 51, 9, 8, 10, 9, 8, 10, 51, 8, 9, 10 },
			new int[] { 9, 10, 8, 9, 51, 10, 8, 9, 10, 8, 9, 51, 10, 8 },
			new int[] { 10, 8, 9, 51, 8, 10, 9, 8, 51, 9, 10, 8, 9, 10 },
			new int[] { 8, 10, 9, 8, 10, 51, 9, 10, 8, 9, 51, 8, 10, 9 },
			new int[] { 9, 8, 51, 10, 9, 8, 10, 51, 9, 10, 8, 9, 8, 10 } };

		private static readonly int[][] cats = new int[][] {
			new int[] { 60, 61, 62, 63 },
			new int[] { 64, 65, 66, 67 },
			new int[] { 90, 91, 92, 93 },
			new int[] { 102, 103, 104, 105 } };

		private const int BLANK = 41;

		public override void InitReelProbs(SlotReel[] slotReels)
		{
			for (int i = 0; i < slotReels.Length; i++)
			{
				int[] strip = new int[baseStrips[i].Length];
				for (int j = 0; j < strip.Length; j++)
				{
					strip[j] = symbolImageIndices[baseStrips[i][j]];
				}
				slotReels[i].InitReelStrip(strip, strip.Length);
			}
			RandomizeAllReelPositions(slotReels);
		}

		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
			InitReelProbs(slotReels);
		}

		/// <summary>
		/// A cat reel holds each cat once with four blanks after it; only the fifth reel holds the
		/// bonus cat.
		/// </summary>
		private int[] CatStrip(int reel)
		{
			int catCount = reel == 4 ? cats.Length : cats.Length - 1;
			int[] strip = new int[catCount * CAT_HEIGHT * 2];
			for (int cat = 0; cat < catCount; cat++)
			{
				for (int k = 0; k < CAT_HEIGHT; k++)
				{
					strip[cat * CAT_HEIGHT * 2 + k] = symbolImageIndices[cats[cat][k]];
					strip[cat * CAT_HEIGHT * 2 + CAT_HEIGHT + k] = symbolImageIndices[BLANK];
				}
			}
			return strip;
		}

		public override void InitCatReelProbs(SlotReel[] pSlotReels_Cats, bool bRandomizeCats)
		{
			SetCatReelProbs(pSlotReels_Cats);
			if (bRandomizeCats)
			{
				RandomizeCats(pSlotReels_Cats, CAT_HEIGHT);
			}
		}

		public override void InitFreeSpinCatReelProbs(SlotReel[] pSlotReels_Cats, bool bRandomizeCats)
		{
			InitCatReelProbs(pSlotReels_Cats, bRandomizeCats);
		}

		public override void SetCatReelProbs(SlotReel[] pSlotReels_Cats)
		{
			for (int reel = 0; reel < pSlotReels_Cats.Length; reel++)
			{
				int[] strip = CatStrip(reel);
				pSlotReels_Cats[reel].InitReelStrip(strip, strip.Length);
			}
		}

		public override void SetFreeSpinCatReelProbs(SlotReel[] pSlotReels_Cats)
		{
			SetCatReelProbs(pSlotReels_Cats);
		}

		/// <summary>
		/// The fifth reel's cat iCatThatisMultiplier shows multiplier frame iFrame (2x, 3x, 5x, 10x,
		/// 100x) in place of its bottom stop.
		/// </summary>
		public override void SetFifthReelProbs(SlotReel[] pSlotReels_Cats, int iCatThatisMultiplier, int iFrame)
		{
			int[] strip = CatStrip(4);
			strip[iCatThatisMultiplier * CAT_HEIGHT * 2 + CAT_HEIGHT - 1] = MULTIPLIER_SYMBOL_FIRST + iCatThatisMultiplier * MULTIPLIERS_PER_CAT + iFrame;
			int position = pSlotReels_Cats[4].GetReelPosition(0);
			pSlotReels_Cats[4].InitReelStrip(strip, strip.Length);
			pSlotReels_Cats[4].SetReelPosition(position);
		}

		public override void SetFreeSpinFifthReelProbs(SlotReel[] pSlotReels_Cats, int iCatThatisMultiplier, int iFrame)
		{
			SetFifthReelProbs(pSlotReels_Cats, iCatThatisMultiplier, iFrame);
		}

		/// <summary>
		/// Puts each cat reel at a random cat or gap: a stop one before a group start shows the
		/// group from the first visible row.
		/// </summary>
		public override void RandomizeCats(SlotReel[] pSlotReels_Cats, int iReelLength)
		{
			for (int reel = 0; reel < pSlotReels_Cats.Length; reel++)
			{
				int stops = pSlotReels_Cats[reel].GetNumberOfStops();
				int group = UnityEngine.Random.Range(0, stops / iReelLength);
				pSlotReels_Cats[reel].SetReelPosition((stops + group * iReelLength - 1) % stops);
			}
		}

		/// <summary>
		/// The chance table gives the cat (0 tiger, 1 bubbles, 2 whiskers) whose fifth-reel picture
		/// carries a multiplier, or -1 for none; the size table gives the multiplier.
		/// </summary>
		public override void InitFifthCatMultiplierWeights()
		{
			pwtFifthCatMultiplierChance = new PhantomWeightTable();
			pwtFifthCatMultiplierChance.Add(-1, 70);
			pwtFifthCatMultiplierChance.Add(0, 10);
			pwtFifthCatMultiplierChance.Add(1, 10);
			pwtFifthCatMultiplierChance.Add(2, 10);
			pwtFifthCatActualMultiplier = new PhantomWeightTable();
			pwtFifthCatActualMultiplier.Add(2, 50);
			pwtFifthCatActualMultiplier.Add(3, 25);
			pwtFifthCatActualMultiplier.Add(5, 15);
			pwtFifthCatActualMultiplier.Add(10, 9);
			pwtFifthCatActualMultiplier.Add(100, 1);
		}

		public override void InitFreeSpinFifthCatMultiplierWeights()
		{
			pwtFreeSpinFifthCatMultiplierChance = new PhantomWeightTable();
			pwtFreeSpinFifthCatMultiplierChance.Add(-1, 40);
			pwtFreeSpinFifthCatMultiplierChance.Add(0, 20);
			pwtFreeSpinFifthCatMultiplierChance.Add(1, 20);
			pwtFreeSpinFifthCatMultiplierChance.Add(2, 20);
			pwtFreeSpinFifthCatActualMultiplier = new PhantomWeightTable();
			pwtFreeSpinFifthCatActualMultiplier.Add(2, 40);
			pwtFreeSpinFifthCatActualMultiplier.Add(3, 30);
			pwtFreeSpinFifthCatActualMultiplier.Add(5, 18);
			pwtFreeSpinFifthCatActualMultiplier.Add(10, 10);
			pwtFreeSpinFifthCatActualMultiplier.Add(100, 2);
		}

		public override int GetIsFifthCatAMultiplier() { return pwtFifthCatMultiplierChance.GetRandomID(); }
		public override int GetFifthCatMultiplier() { return pwtFifthCatActualMultiplier.GetRandomID(); }
		public override int GetIsFreeSpinFifthCatAMultiplier() { return pwtFreeSpinFifthCatMultiplierChance.GetRandomID(); }
		public override int GetFreeSpinFifthCatMultiplier() { return pwtFreeSpinFifthCatActualMultiplier.GetRandomID(); }

		/// <summary>
		/// Each row gives the pays for 1 to 5 of a kind.
		/// </summary>
		public override void InitSymbolPays(int[,] symbolPays)
		{
			AddSymbolPay(symbolImageIndices[8], 0, 0, 10, 25, 100);
			AddSymbolPay(symbolImageIndices[9], 0, 0, 5, 20, 75);
			AddSymbolPay(symbolImageIndices[10], 0, 0, 5, 15, 50);
			AddSymbolPay(symbolImageIndices[51], 0, 0, 2, 10, 50);
			for (int nRow = 0; nRow < MAX_SYMBOL_COUNT; nRow++)
			{
				for (int nColumn = 0; nColumn < m_iNumberOfReels; nColumn++)
				{
					symbolPays[nRow, nColumn] = GetSymbolPay(nRow, nColumn);
				}
			}
		}

		/// <summary>
		/// A run of cats from the first reel pays by its length, more when the cats are the same.
		/// </summary>
		public override void InitScatterPays()
		{
			matchingCatsScatterPay = new int[] { 0, 0, 0, 20, 100, 500 };
			differentCatsScatterPay = new int[] { 0, 0, 0, 5, 20, 100 };
		}

		public override void InitializeWhiskersScatterPayout()
		{
			iWhiskersPayout = new int[] { 0, 0, 5, 10, 50, 250 };
		}

		public override int GetCatScatterPayout(int iSymbolCount, bool bCatsAreSame)
		{
			int[] pays = bCatsAreSame ? matchingCatsScatterPay : differentCatsScatterPay;
			return pays[System.Math.Min(System.Math.Max(iSymbolCount, 0), pays.Length - 1)];
		}

		public override long GetWhiskersScatterPayout(int iNumberOfWhiskers)
		{
			return iWhiskersPayout[System.Math.Min(System.Math.Max(iNumberOfWhiskers, 0), iWhiskersPayout.Length - 1)];
		}
	}
}
