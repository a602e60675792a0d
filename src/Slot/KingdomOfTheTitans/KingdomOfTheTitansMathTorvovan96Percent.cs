/*
 * Supplies the math for a slot laid out as 15 reels in five columns. Weighted tables pick where
 * each reel strip stops, another weighted table picks a free-spin multiplier, and pay values are
 * registered per symbol. InitMathVars builds all tables through InitWeightTables, and it has to
 * run before InitReelProbs, InitFreeSpinReelProbs, GetNewReelStop or GetRandomWeightedMultiplier,
 * because until then the stop arrays are null and the multiplier table is empty. Both reel-setup
 * methods give columns 0, 2 and 4 an 11-symbol strip that includes an empty symbol, give columns 1
 * and 3 a 10-symbol strip without it, and then draw a stop for each of the 15 reels from its
 * column's table.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.KingdomOfTheTitans
{
	public class KingdomOfTheTitansMathTorvovan96Percent : KingdomOfTheTitansSlotGame.KingdomOfTheTitansMathClass
	{
		/// <summary>
		/// One table per column, indexed 0–4; each ID is a strip position and each value is that
		/// position's weight.
		/// </summary>
		protected PhantomWeightTable[] pwtReelStops;
		protected PhantomWeightTable[] pwtFSReelStops; // free spin reel stops

		/// <summary>
		/// Created empty here and filled only by InitWeightTables.
		/// </summary>
		protected PhantomWeightTable pwtFreeSpinMultiplier = new PhantomWeightTable();


		public override void InitMathVars()
		{
			this.InitWeightTables();
		}

		public override void InitWeightTables()
		{
			// FreeSpinMultiplier, weight
			this.pwtFreeSpinMultiplier.Add(2, 57);
			// Weights sum to 200 (57+60+59+11+4+3+2+2+2), so multipliers 2–4 hold 176 of the 200
			// and 5–10 hold the remaining 24.
			this.pwtFreeSpinMultiplier.Add(3, 60);
			this.pwtFreeSpinMultiplier.Add(4, 59);
			this.pwtFreeSpinMultiplier.Add(5, 11);
			this.pwtFreeSpinMultiplier.Add(6, 4);
			this.pwtFreeSpinMultiplier.Add(7, 3);
			this.pwtFreeSpinMultiplier.Add(8, 2);
			this.pwtFreeSpinMultiplier.Add(9, 2);
			this.pwtFreeSpinMultiplier.Add(10, 2);

			// Base Game Reel Probabilities
			this.pwtReelStops = new PhantomWeightTable[5];
			// The arrays always have five slots. The Add calls below index all five entries, so
			// this only works when m_iNumberOfReels is 5: a larger value overruns the arrays, and
			// a smaller one leaves entries null.
			this.pwtFSReelStops = new PhantomWeightTable[5];

			for (int i = 0; i < this.m_iNumberOfReels; i++)
			{
				this.pwtReelStops[i] = new PhantomWeightTable();
				this.pwtFSReelStops[i] = new PhantomWeightTable();
			}

			// reel #1
			this.pwtReelStops[0].Add(0, 7);
			// Columns 0, 2 and 4 list IDs 0–10, which matches the 11 positions of normChip;
			// columns 1 and 3 list IDs 0–9, which matches the 10 positions of qPChip. The
			// free-spin tables keep the same split, so any change to a strip's length needs
			// matching IDs here.
			this.pwtReelStops[0].Add(10, 16);
			this.pwtReelStops[0].Add(1, 20);
			this.pwtReelStops[0].Add(2, 30);
			this.pwtReelStops[0].Add(3, 16);
			this.pwtReelStops[0].Add(4, 60);
			this.pwtReelStops[0].Add(5, 62);
			this.pwtReelStops[0].Add(6, 42);
			this.pwtReelStops[0].Add(7, 50);
			this.pwtReelStops[0].Add(8, 60);
			this.pwtReelStops[0].Add(9, 60);

			// reel #2
			this.pwtReelStops[1].Add(9, 7);
			this.pwtReelStops[1].Add(0, 8);
			this.pwtReelStops[1].Add(1, 12);
			this.pwtReelStops[1].Add(2, 15);
			this.pwtReelStops[1].Add(3, 5);
			this.pwtReelStops[1].Add(4, 5);
			this.pwtReelStops[1].Add(5, 35);
			this.pwtReelStops[1].Add(6, 40);
			this.pwtReelStops[1].Add(7, 35);
			this.pwtReelStops[1].Add(8, 35);

			// reel #3
			this.pwtReelStops[2].Add(0, 10);
			this.pwtReelStops[2].Add(10, 75);
			this.pwtReelStops[2].Add(1, 100);
			this.pwtReelStops[2].Add(2, 90);
			this.pwtReelStops[2].Add(3, 100);
			this.pwtReelStops[2].Add(4, 170);
			this.pwtReelStops[2].Add(5, 250);
			this.pwtReelStops[2].Add(6, 50);
			this.pwtReelStops[2].Add(7, 50);
			this.pwtReelStops[2].Add(8, 160);
			this.pwtReelStops[2].Add(9, 160);

			// reel #4
			this.pwtReelStops[3].Add(9, 9);
			this.pwtReelStops[3].Add(0, 10);
			this.pwtReelStops[3].Add(1, 11);
			this.pwtReelStops[3].Add(2, 46);
			this.pwtReelStops[3].Add(3, 17);
			this.pwtReelStops[3].Add(4, 13);
			this.pwtReelStops[3].Add(5, 36);
			this.pwtReelStops[3].Add(6, 37);
			this.pwtReelStops[3].Add(7, 10);
			this.pwtReelStops[3].Add(8, 11);

			// reel #5
			this.pwtReelStops[4].Add(0, 6);
			this.pwtReelStops[4].Add(10, 79);
			this.pwtReelStops[4].Add(1, 90);
			this.pwtReelStops[4].Add(2, 81);
			this.pwtReelStops[4].Add(3, 130);
			this.pwtReelStops[4].Add(4, 171);
			this.pwtReelStops[4].Add(5, 250);
			this.pwtReelStops[4].Add(6, 250);
			this.pwtReelStops[4].Add(7, 250);
			this.pwtReelStops[4].Add(8, 180);
			this.pwtReelStops[4].Add(9, 180);

			// Free Spin Reel Probabilities (have to use 'FS' on the ID)
			// reel 1 FS
			this.pwtFSReelStops[0].Add(0, 5);
			this.pwtFSReelStops[0].Add(1, 10);
			this.pwtFSReelStops[0].Add(2, 15);
			this.pwtFSReelStops[0].Add(3, 8);
			this.pwtFSReelStops[0].Add(4, 30);
			this.pwtFSReelStops[0].Add(5, 31);
			this.pwtFSReelStops[0].Add(6, 21);
			this.pwtFSReelStops[0].Add(7, 25);
			this.pwtFSReelStops[0].Add(8, 42);
			this.pwtFSReelStops[0].Add(9, 42);
			this.pwtFSReelStops[0].Add(10, 8);

			// reel 2 FS
			this.pwtFSReelStops[1].Add(0, 8);
			this.pwtFSReelStops[1].Add(1, 12);
			this.pwtFSReelStops[1].Add(2, 15);
			this.pwtFSReelStops[1].Add(3, 15);
			this.pwtFSReelStops[1].Add(4, 15);
			this.pwtFSReelStops[1].Add(5, 40);
			this.pwtFSReelStops[1].Add(6, 40);
			this.pwtFSReelStops[1].Add(7, 43);
			this.pwtFSReelStops[1].Add(8, 43);
			this.pwtFSReelStops[1].Add(9, 7);

			// reel 3 FS
			this.pwtFSReelStops[2].Add(0, 20);
			this.pwtFSReelStops[2].Add(1, 100);
			this.pwtFSReelStops[2].Add(2, 90);
			this.pwtFSReelStops[2].Add(3, 100);
			this.pwtFSReelStops[2].Add(4, 150);
			this.pwtFSReelStops[2].Add(5, 225);
			this.pwtFSReelStops[2].Add(6, 65);
			this.pwtFSReelStops[2].Add(7, 65);
			this.pwtFSReelStops[2].Add(8, 160);
			this.pwtFSReelStops[2].Add(9, 160);
			this.pwtFSReelStops[2].Add(10, 70);

			// reel 4 FS
			this.pwtFSReelStops[3].Add(0, 10);
			this.pwtFSReelStops[3].Add(1, 11);
			this.pwtFSReelStops[3].Add(2, 44);
			this.pwtFSReelStops[3].Add(3, 17);
			this.pwtFSReelStops[3].Add(4, 13);
			this.pwtFSReelStops[3].Add(5, 33);
			this.pwtFSReelStops[3].Add(6, 33);
			this.pwtFSReelStops[3].Add(7, 7);
			this.pwtFSReelStops[3].Add(8, 7);
			this.pwtFSReelStops[3].Add(9, 15);

			// reel 5 FS
			this.pwtFSReelStops[4].Add(0, 5);
			this.pwtFSReelStops[4].Add(1, 90);
			this.pwtFSReelStops[4].Add(2, 80);
			this.pwtFSReelStops[4].Add(3, 130);
			this.pwtFSReelStops[4].Add(4, 170);
			this.pwtFSReelStops[4].Add(5, 250);
			this.pwtFSReelStops[4].Add(6, 250);
			this.pwtFSReelStops[4].Add(7, 250);
			this.pwtFSReelStops[4].Add(8, 170);
			this.pwtFSReelStops[4].Add(9, 170);
			this.pwtFSReelStops[4].Add(10, 119);
		}

		public override void InitReelProbs(SlotReel[] slotKOTTReels, bool bDoingFreeSpins)
		{
			// Strip for columns 0, 2 and 4: wild first, then the empty symbol, then nine pay
			// symbols.
			int[] normChip =
			{
				symbolImageIndices[42], // POKER_CHIPS_WILDS
				symbolImageIndices[0], // EMPTY symbol
				symbolImageIndices[8],	// Crown
				symbolImageIndices[9],	// Chariot
				symbolImageIndices[10], // Crossed Swords
				symbolImageIndices[11], // Necklace
				symbolImageIndices[12], // Vase
				symbolImageIndices[13], // BIG ICE
				symbolImageIndices[14], // ACE
				symbolImageIndices[15], // KING
				symbolImageIndices[16] // QUEEN
			};

			// Strip for columns 1 and 3: the same as normChip without the empty symbol, so it is
			// one position shorter.
			int[] qPChip =
			{
				symbolImageIndices[42], // POKER_CHIPS_WILDS
				symbolImageIndices[8],	// Crown
				symbolImageIndices[9],	// Chariot
				symbolImageIndices[10], // Crossed Swords
				symbolImageIndices[11], // Necklace
				symbolImageIndices[12], // Vase
				symbolImageIndices[13], // BIG ICE
				symbolImageIndices[14], // ACE
				symbolImageIndices[15], // KING
				symbolImageIndices[16] // QUEEN
			};

			// slotKOTTReels must hold at least 15 reels. i % 5 gives the column, so i = 7 is
			// column 2 (normChip, table 2) and i = 8 is column 3 (qPChip, table 3). Each of the
			// three reels in a column draws its own stop independently.
			for (int i = 0; i < 15; i++)
			{
				if (i % 5 % 2 == 0)
				{
					slotKOTTReels[i].InitReelStrip(normChip, normChip.Length);
					slotKOTTReels[i].SetReelPosition(this.GetNewReelStop(i % 5, bDoingFreeSpins));
				}
				else
				{
					slotKOTTReels[i].InitReelStrip(qPChip, qPChip.Length);
					slotKOTTReels[i].SetReelPosition(this.GetNewReelStop(i % 5, bDoingFreeSpins));
				}
			}
		}

		public override void InitFreeSpinReelProbs(SlotReel[] slotKOTTReels, bool bDoingFreeSpins)
		{
			// Uses the free-spin symbol images (135, 143–151) but keeps wild 42. The stop table
			// still follows the caller's bDoingFreeSpins flag, not this method's name.
			int[] normChip =
			{
				symbolImageIndices[42], // POKER_CHIPS_WILDS
				symbolImageIndices[135], // EMPTY symbol
				symbolImageIndices[143],	// Crown
				symbolImageIndices[144],	// Chariot
				symbolImageIndices[145], // Crossed Swords
				symbolImageIndices[146], // Necklace
				symbolImageIndices[147], // Vase
				symbolImageIndices[148], // BIG ICE
				symbolImageIndices[149], // ACE
				symbolImageIndices[150], // KING
				symbolImageIndices[151] // QUEEN
			};

			int[] qPChip =
			{
				symbolImageIndices[42], // POKER_CHIPS_WILDS
				symbolImageIndices[143],	// Crown
				symbolImageIndices[144],	// Chariot
				symbolImageIndices[145], // Crossed Swords
				symbolImageIndices[146], // Necklace
				symbolImageIndices[147], // Vase
				symbolImageIndices[148], // BIG ICE
				symbolImageIndices[149], // ACE
				symbolImageIndices[150], // KING
				symbolImageIndices[151] // QUEEN
			};

			// Same 15-reel, column-by-column layout as InitReelProbs, so the strip lengths still
			// line up with the ID ranges in the stop tables.
			for (int i = 0; i < 15; i++)
			{
				if (i % 5 % 2 == 0)
				{
					slotKOTTReels[i].InitReelStrip(normChip, normChip.Length);
					slotKOTTReels[i].SetReelPosition(this.GetNewReelStop(i % 5, bDoingFreeSpins));
				}
				else
				{
					slotKOTTReels[i].InitReelStrip(qPChip, qPChip.Length);
					slotKOTTReels[i].SetReelPosition(this.GetNewReelStop(i % 5, bDoingFreeSpins));
				}
			}
		}

		public override void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			// Each call passes five pay values. The first two are zero for every symbol here, so
			// pays come only from the last three values. The wild is registered once and serves
			// both symbol sets.
			this.AddSymbolPay(this.symbolImageIndices[42], 0, 0, 1, 1, 1); // POKER_CHIPS_WILDS

			// EMPTY symbol
			this.AddSymbolPay(this.symbolImageIndices[0], 0, 0, 0, 0, 0);
			// Crown
			this.AddSymbolPay(this.symbolImageIndices[8], 0, 0, 50, 100, 500);
			// Chariot
			this.AddSymbolPay(this.symbolImageIndices[9], 0, 0, 30, 75, 500);
			// Crossed Swords
			this.AddSymbolPay(this.symbolImageIndices[10], 0, 0, 25, 60, 250);
			// Necklace
			this.AddSymbolPay(this.symbolImageIndices[11], 0, 0, 20, 50, 200);
			// Vase
			this.AddSymbolPay(this.symbolImageIndices[12], 0, 0, 15, 30, 150);
			// BIG ICE
			this.AddSymbolPay(this.symbolImageIndices[13], 0, 0, 10, 20, 100);
			// ACE
			this.AddSymbolPay(this.symbolImageIndices[14], 0, 0, 5, 15, 75);
			// KING
			this.AddSymbolPay(this.symbolImageIndices[15], 0, 0, 5, 10, 60);
			// QUEEN
			this.AddSymbolPay(this.symbolImageIndices[16], 0, 0, 5, 10, 50);

			// EMPTY symbol
			this.AddSymbolPay(this.symbolImageIndices[135], 0, 0, 0, 0, 0);
			// Crown
			this.AddSymbolPay(this.symbolImageIndices[143], 0, 0, 50, 100, 500);
			// Chariot
			this.AddSymbolPay(this.symbolImageIndices[144], 0, 0, 30, 75, 500);
			// Crossed Swords
			this.AddSymbolPay(this.symbolImageIndices[145], 0, 0, 25, 60, 250);
			// Necklace
			this.AddSymbolPay(this.symbolImageIndices[146], 0, 0, 20, 50, 200);
			// Vase
			this.AddSymbolPay(this.symbolImageIndices[147], 0, 0, 15, 30, 150);
			// BIG ICE
			this.AddSymbolPay(this.symbolImageIndices[148], 0, 0, 10, 20, 100);
			// ACE
			this.AddSymbolPay(this.symbolImageIndices[149], 0, 0, 5, 15, 75);
			// KING
			this.AddSymbolPay(this.symbolImageIndices[150], 0, 0, 5, 10, 60);
			// QUEEN
			this.AddSymbolPay(this.symbolImageIndices[151], 0, 0, 5, 10, 50);


			// Copies a pay for every symbol index below MAX_SYMBOL_COUNT, including indices never
			// passed to AddSymbolPay. The caller's grid must be at least MAX_SYMBOL_COUNT by
			// m_iNumberOfReels.
			for (int j = 0; j < MAX_SYMBOL_COUNT; j++)
			{
				for (int k = 0; k < (this.m_iNumberOfReels ); k++)
				{
					slotGameSymbolPays[j, k] = this.GetSymbolPay(j, k);
				}
			}
		}

		/// <summary>
		/// The modulo lets callers pass either a column or a reel index from 0–14. For example,
		/// reel 12 reads table 2. The tables must already have been built by InitWeightTables.
		/// </summary>
		public override int GetNewReelStop(int reel, bool bDoingFreeSpins)
		{
			if (bDoingFreeSpins)
			{
				return this.pwtFSReelStops[reel % 5].GetRandomID();
			}
			else
			{
				return this.pwtReelStops[reel % 5].GetRandomID();
			}
		}

		public override int GetRandomWeightedMultiplier()
		{
			// Draws one multiplier from 2–10 using the weights set in InitWeightTables.
			return this.pwtFreeSpinMultiplier.GetRandomID();
		}
	}
}
