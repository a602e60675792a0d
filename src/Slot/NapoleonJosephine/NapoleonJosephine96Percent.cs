/*
 * Supplies the math for a five-reel slot: per-reel weighted tables choose what each bonus position
 * on a strip shows, fixed strips are built for base and free-spin play, a pay table is filled, and
 * free-spin awards are set. InitWeightTables has to run before either strip builder, because each
 * strip array calls GetRandomBonusSymbol while it is built, and that reads the per-reel table.
 * InitReelProbs and InitFreeSpinReelProbs each load all five strips and then randomize reel
 * positions. Base strips use indices 0 and 8–17 of symbolImageIndices. Free-spin strips use 135
 * and 143–152, and the pay table gives each matching pair the same values.
 */
using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.NapoleonJosephine
{
	/// <summary>
	/// Builds strips and pays through the abstract hooks of NapoleonJosephineMathClass and adds its
	/// own bonus-reveal tables. Symbols are always looked up through the inherited
	/// symbolImageIndices array. The highest index used is 152, so that array must hold at least
	/// 153 entries, or strip building throws IndexOutOfRangeException.
	/// </summary>
	public class NapoleonJosephine96Percent: NapoleonJosephineMathClass
	{
		/// <summary>
		/// Holds one weight table per reel, indexed 0–4 in the same order as slotReels. The array
		/// starts with five null slots, and only InitWeightTables fills them, so
		/// GetRandomBonusSymbol called before that throws NullReferenceException.
		/// </summary>
		PhantomWeightTable[] pwtBonusReveals = new PhantomWeightTable[5];

		/// <summary>
		/// Does no setup of its own; the weight tables, strips and pays are all built later by the
		/// Init and Set methods.
		/// </summary>
		public NapoleonJosephine96Percent()
		{

		}

		/// <summary>
		/// Rebuilds all five tables from scratch on each call and replaces the earlier ones, so
		/// calling it twice does not add weights on top of old ones.
		/// </summary>
		public override void InitWeightTables()
		{
			// The bound 5 must match the array size and the reel numbers 0–4 that the strip
			// builders pass to GetRandomBonusSymbol.
			for (int reel = 0; reel < 5; ++reel)
			{
				pwtBonusReveals[reel] = new PhantomWeightTable();
			}

			// What is revealed by the bonus symbol on reel 1
			pwtBonusReveals[0].Add(symbolImageIndices[52], 700);
			// Every reel lists the same seven indices (52, 53, 54, 56, 57, 58, 59; index 55 is
			// absent), and every reel's weights total 1000. Here the sum is 700 + 115 + 0 + 90 +
			// 55 + 25 + 15 = 1000. With a draw proportional to weight, index 52 would come up 700
			// times in 1000 and index 59 only 15 times.
			pwtBonusReveals[0].Add(symbolImageIndices[53], 115);
			// Index 54 is listed on every reel, but always with weight 0, so it adds nothing to
			// the reel's total of 1000.
			pwtBonusReveals[0].Add(symbolImageIndices[54], 0);
			pwtBonusReveals[0].Add(symbolImageIndices[56], 90);
			pwtBonusReveals[0].Add(symbolImageIndices[57], 55);
			pwtBonusReveals[0].Add(symbolImageIndices[58], 25);
			pwtBonusReveals[0].Add(symbolImageIndices[59], 15);

			// What is revealed by the bonus symbol on reel 2
			pwtBonusReveals[1].Add(symbolImageIndices[52], 740);
			// Reel 2 sums to 740 + 160 + 0 + 50 + 30 + 15 + 5 = 1000. From reel 1 to reel 5 the
			// weight on index 52 climbs 700, 740, 790, 850, 900, while index 59 falls 15, 5, 5, 3,
			// 2. Later reels therefore favour index 52 more and the rarer indices less.
			pwtBonusReveals[1].Add(symbolImageIndices[53], 160);
			pwtBonusReveals[1].Add(symbolImageIndices[54], 0);
			pwtBonusReveals[1].Add(symbolImageIndices[56], 50);
			pwtBonusReveals[1].Add(symbolImageIndices[57], 30);
			pwtBonusReveals[1].Add(symbolImageIndices[58], 15);
			pwtBonusReveals[1].Add(symbolImageIndices[59], 5);

			// What is revealed by the bonus symbol on reel 3
			pwtBonusReveals[2].Add(symbolImageIndices[52], 790);
			// Reel 3 sums to 790 + 120 + 0 + 55 + 20 + 10 + 5 = 1000.
			pwtBonusReveals[2].Add(symbolImageIndices[53], 120);
			pwtBonusReveals[2].Add(symbolImageIndices[54], 0);
			pwtBonusReveals[2].Add(symbolImageIndices[56], 55);
			pwtBonusReveals[2].Add(symbolImageIndices[57], 20);
			pwtBonusReveals[2].Add(symbolImageIndices[58], 10);
			pwtBonusReveals[2].Add(symbolImageIndices[59], 5);

			// What is revealed by the bonus symbol on reel 4
			pwtBonusReveals[3].Add(symbolImageIndices[52], 850);
			// Reel 4 sums to 850 + 90 + 0 + 30 + 20 + 7 + 3 = 1000.
			pwtBonusReveals[3].Add(symbolImageIndices[53], 90);
			pwtBonusReveals[3].Add(symbolImageIndices[54], 0);
			pwtBonusReveals[3].Add(symbolImageIndices[56], 30);
			pwtBonusReveals[3].Add(symbolImageIndices[57], 20);
			pwtBonusReveals[3].Add(symbolImageIndices[58], 7);
			pwtBonusReveals[3].Add(symbolImageIndices[59], 3);

			// What is revealed by the bonus symbol on reel 5
			pwtBonusReveals[4].Add(symbolImageIndices[52], 900);
			// Reel 5 sums to 900 + 50 + 0 + 33 + 10 + 5 + 2 = 1000. Changing any weight changes
			// that reel's total, which shifts the share of every other entry on the reel, not just
			// the one edited.
			pwtBonusReveals[4].Add(symbolImageIndices[53], 50);
			pwtBonusReveals[4].Add(symbolImageIndices[54], 0);
			pwtBonusReveals[4].Add(symbolImageIndices[56], 33);
			pwtBonusReveals[4].Add(symbolImageIndices[57], 10);
			pwtBonusReveals[4].Add(symbolImageIndices[58], 5);
			pwtBonusReveals[4].Add(symbolImageIndices[59], 2);
		}

		/// <summary>
		/// Makes one draw from the given reel's table; reel must be 0–4, and InitWeightTables must
		/// already have run. Each call is an independent draw, so two bonus positions on the same
		/// strip can show different symbols.
		/// </summary>
		int GetRandomBonusSymbol(int reel)
		{
			return pwtBonusReveals[reel].GetRandomID();
		}

		/// <summary>
		/// Builds the five base-game strips and hands each to its reel. The bonus positions are
		/// filled while the array initializers run, so the revealed symbols stay fixed for as long
		/// as these strips stay loaded; the next call to this method draws them anew.
		/// </summary>
		public override void SetReelProbs(SlotReel[] slotReels)
		{
			// Reel 1 has 67 entries in two runs (36 + 31). It has two bonus positions and two runs
			// of index 8, each five long, and index 0 never appears on it.
			int[] Reel1Symbols = 
			{
				symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[8],
				symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[14],
				symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[17], GetRandomBonusSymbol(0),
				symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[12],
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[14],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[9],
				symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[10],
				symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[14],
				symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[16],

				symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
				symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[12],
				symbolImageIndices[17], GetRandomBonusSymbol(0), symbolImageIndices[14], symbolImageIndices[13],
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[17],
				symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[15],
				symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[14],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[11],
				symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[17]
			};

			// Reel 2 has 67 entries (40 + 27). It has a single bonus position, where every other
			// reel has two, and index 0 appears twice.
			int[] Reel2Symbols = 
			{
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[14],
				symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[11],
				symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
				symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[12],
				symbolImageIndices[15], symbolImageIndices[14], GetRandomBonusSymbol(1), symbolImageIndices[16],
				symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[10],
				symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[9],
				symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[15],
				symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[16],
				symbolImageIndices[11], symbolImageIndices[0], symbolImageIndices[14], symbolImageIndices[15],

				symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[8],
				symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[14],
				symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[13],
				symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[11],
				symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[11],
				symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[16]
			};

			// Reel 3 has 80 entries (40 + 40) and contains eight index-8 entries in a row near its
			// start. Strips of any length are accepted, because each array's own length is passed
			// to InitReelStrip.
			int[] Reel3Symbols = 
			{
				symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
				symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
				symbolImageIndices[8], symbolImageIndices[16], GetRandomBonusSymbol(2), symbolImageIndices[15],
				symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[9],
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[10],
				symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[11],
				symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[9],
				symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[0],
				symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[16],
				symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[11],

				symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[0],
				symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[16],
				GetRandomBonusSymbol(2), symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[9],
				symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[13],
				symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[12],
				symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[14],
				symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[13],
				symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[0],
				symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[12],
				symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[11]
			};

			// Reel 4 has 80 entries (44 + 36). The second run repeats entries 5 to 40 of the first
			// exactly, so index 0 appears four times and the bonus position twice.
			int[] Reel4Symbols = 
			{
				symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[8],
				symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[11],
				symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[13],
				symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[14],
				symbolImageIndices[0], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[17],
				symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[11],
				symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[9],
				symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[16], GetRandomBonusSymbol(3),
				symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[9],
				symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[8],

				symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[11],
				symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[13],
				symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[14],
				symbolImageIndices[0], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[17],
				symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[11],
				symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[9],
				symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[16], GetRandomBonusSymbol(3),
				symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[9],
				symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[12]
			};

			// Reel 5 has 80 entries, and its two bonus positions sit at 0-based positions 4 and 9,
			// only five apart. Index 0 does not appear, so in the base game index 0 sits only on
			// reels 2 to 4.
			int[] Reel5Symbols = 
			{
				symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[14],
				GetRandomBonusSymbol(4), symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[15],
				symbolImageIndices[16], GetRandomBonusSymbol(4), symbolImageIndices[15], symbolImageIndices[16],
				symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
				symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[13],
				symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[8],
				symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[11],
				symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[16],
				symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[14],
				symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[9],
				symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[11],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[9],
				symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[13],
				symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[15],
				symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[11],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[9],
				symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[9],
				symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[12],
				symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[17]
			};

			// Strip i goes to slotReels[i], so slotReels needs at least five elements. Passing
			// each array's own Length keeps the differing strip sizes (67, 67, 80, 80, 80).
			slotReels[0].InitReelStrip(Reel1Symbols, Reel1Symbols.Length);
			slotReels[1].InitReelStrip(Reel2Symbols, Reel2Symbols.Length);
			slotReels[2].InitReelStrip(Reel3Symbols, Reel3Symbols.Length);
			slotReels[3].InitReelStrip(Reel4Symbols, Reel4Symbols.Length);
			slotReels[4].InitReelStrip(Reel5Symbols, Reel5Symbols.Length);
		}
		
		/// <summary>
		/// Loads the base strips before randomizing positions, so the randomizer acts on the new
		/// strips. Every call also redraws every bonus reveal, because SetReelProbs rebuilds the
		/// arrays.
		/// </summary>
		public override void InitReelProbs(SlotReel[] slotReels)
		{
			SetReelProbs(slotReels);
			RandomizeAllReelPositions(slotReels);
		}

		// To initialize the FreeSpins symbols of each reel 
		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
			// Uses the same order as InitReelProbs: load the free-spin strips first, then
			// randomize positions.
			SetFreeSpinReelProbs(slotReels);
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// The bonus positions here draw from the same per-reel tables as the base game. They
		/// therefore reveal indices from the 52–59 group, not from the free-spin range 143–152.
		/// </summary>
		public override void SetFreeSpinReelProbs(SlotReel[] slotReels)
		{
			// Free reel 1 has 67 entries (36 + 31) and two bonus positions. Like base reel 1,
			// which has no index 0, it has no index 135.
			int[] Reel1Symbols = 
			{
				symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[143], symbolImageIndices[143],
				symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[149],
				symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[152], GetRandomBonusSymbol(0),
				symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[147],
				symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[152], symbolImageIndices[149],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[144],
				symbolImageIndices[144], symbolImageIndices[148], symbolImageIndices[149], symbolImageIndices[145],
				symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[149],
				symbolImageIndices[147], symbolImageIndices[146], symbolImageIndices[152], symbolImageIndices[143],

				symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
				symbolImageIndices[143], symbolImageIndices[152], symbolImageIndices[147], symbolImageIndices[146],
				GetRandomBonusSymbol(0), symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[150],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[150],
				symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[148], symbolImageIndices[149],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[146],
				symbolImageIndices[149], symbolImageIndices[147], symbolImageIndices[150]
			};

			// Free reel 2 has 68 entries (40 + 28), one more than base reel 2. It has a single
			// bonus position, and index 135 appears nine times, eight of them in a row.
			int[] Reel2Symbols = 
			{
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[148], symbolImageIndices[149],
				symbolImageIndices[135], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[150],
				symbolImageIndices[146], symbolImageIndices[149], symbolImageIndices[143], symbolImageIndices[143],
				symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[149],
				symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[149], GetRandomBonusSymbol(1),
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[147], symbolImageIndices[152],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[146], symbolImageIndices[150],
				symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[149], symbolImageIndices[147],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],

				symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[143],
				symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
				symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[145], symbolImageIndices[145],
				symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[149], symbolImageIndices[145], symbolImageIndices[145],
				symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[144], symbolImageIndices[144],
				symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[151], symbolImageIndices[151]
			};

			// Free reel 3 has 80 entries and two bonus positions, plus runs of four and five
			// index-135 entries.
			int[] Reel3Symbols = 
			{
				symbolImageIndices[151], symbolImageIndices[150], symbolImageIndices[143], symbolImageIndices[143],
				symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[151],
				GetRandomBonusSymbol(2), symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[144],
				symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[144], symbolImageIndices[148],
				symbolImageIndices[150], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[147],
				symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[146], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[148],
				symbolImageIndices[147], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[149], symbolImageIndices[152], symbolImageIndices[147],
				symbolImageIndices[151], symbolImageIndices[152], symbolImageIndices[146], symbolImageIndices[149],

				symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
				symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[151],
				GetRandomBonusSymbol(2), symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[144],
				symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[144], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[147],
				symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[146], symbolImageIndices[147],
				symbolImageIndices[148], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[148],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[149], symbolImageIndices[145], symbolImageIndices[147],
				symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[146]
			};

			// Free reel 4 has 80 entries (44 + 36) and two bonus positions. Index 135 appears nine
			// times here, against four index-0 entries on base reel 4.
			int[] Reel4Symbols = 
			{
				symbolImageIndices[147], symbolImageIndices[151], symbolImageIndices[143], symbolImageIndices[143],
				symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[146],
				symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[148],
				symbolImageIndices[150], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[146], symbolImageIndices[149], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[146],
				symbolImageIndices[145], symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[144],
				symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[151], GetRandomBonusSymbol(3),
				symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[144], symbolImageIndices[144],
				symbolImageIndices[150], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[147],
				symbolImageIndices[151], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],

				symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[146],
				symbolImageIndices[147], symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[148],
				symbolImageIndices[135], symbolImageIndices[150], symbolImageIndices[151], symbolImageIndices[149],
				symbolImageIndices[135], symbolImageIndices[146], symbolImageIndices[149], symbolImageIndices[152],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[146],
				symbolImageIndices[145], symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[144],
				symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[151], GetRandomBonusSymbol(3),
				symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[144], symbolImageIndices[144],
				symbolImageIndices[150], symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[147]
			};

			// Free reel 5 has 80 entries, with bonus positions at 0-based 3 and 8, and no index
			// 135.
			int[] Reel5Symbols = 
			{
				symbolImageIndices[151], symbolImageIndices[150], symbolImageIndices[149], GetRandomBonusSymbol(4),
				symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[151], symbolImageIndices[151],
				GetRandomBonusSymbol(4), symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[146],
				symbolImageIndices[151], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
				symbolImageIndices[143], symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[152], symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[143],
				symbolImageIndices[143], symbolImageIndices[143], symbolImageIndices[151], symbolImageIndices[146],
				symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[150],
				symbolImageIndices[143], symbolImageIndices[151], symbolImageIndices[147], symbolImageIndices[149],
				symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[144], symbolImageIndices[144],
				symbolImageIndices[149], symbolImageIndices[147], symbolImageIndices[145], symbolImageIndices[146],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[146], symbolImageIndices[144],
				symbolImageIndices[151], symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[151],
				symbolImageIndices[150], symbolImageIndices[144], symbolImageIndices[144], symbolImageIndices[148],
				symbolImageIndices[150], symbolImageIndices[144], symbolImageIndices[151], symbolImageIndices[150],
				symbolImageIndices[148], symbolImageIndices[149], symbolImageIndices[145], symbolImageIndices[146],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[144],
				symbolImageIndices[144], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[144],
				symbolImageIndices[144], symbolImageIndices[149], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[152]
			};

			// Reels are assigned as in the base game; the lengths here are 67, 68, 80, 80, 80.
			slotReels[0].InitReelStrip(Reel1Symbols, Reel1Symbols.Length);
			slotReels[1].InitReelStrip(Reel2Symbols, Reel2Symbols.Length);
			slotReels[2].InitReelStrip(Reel3Symbols, Reel3Symbols.Length);
			slotReels[3].InitReelStrip(Reel4Symbols, Reel4Symbols.Length);
			slotReels[4].InitReelStrip(Reel5Symbols, Reel5Symbols.Length);
		}

		/// <summary>
		/// Registers five pay values per symbol, then copies the pay lookup into the caller's grid.
		/// The copy covers MAX_SYMBOL_COUNT rows and m_iNumberOfReels columns, so
		/// slotGameSymbolPays must be at least that large in both dimensions, or the loop throws
		/// IndexOutOfRangeException.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			// Init Symbol Pays
			// for normal games
			AddSymbolPay(symbolImageIndices[8], 0, 0, 40, 200, 750);
			// The base rows fall into tiers by their last value: index 8 reaches 750, indices 9
			// and 10 reach 500, 11–13 reach 300 and 14–17 reach 150. The first two values are 0 in
			// every row.
			AddSymbolPay(symbolImageIndices[9], 0, 0, 30, 150, 500);
			AddSymbolPay(symbolImageIndices[10], 0, 0, 30, 100, 500);
			AddSymbolPay(symbolImageIndices[11], 0, 0, 25, 50, 300);
			AddSymbolPay(symbolImageIndices[12], 0, 0, 25, 50, 300);
			AddSymbolPay(symbolImageIndices[13], 0, 0, 25, 50, 300);
			AddSymbolPay(symbolImageIndices[14], 0, 0, 5, 25, 150);
			AddSymbolPay(symbolImageIndices[15], 0, 0, 5, 25, 150);
			AddSymbolPay(symbolImageIndices[16], 0, 0, 5, 25, 150);
			AddSymbolPay(symbolImageIndices[17], 0, 0, 5, 25, 150);
			// Index 0 is registered with all five values set to 0.
			AddSymbolPay(symbolImageIndices[0], 0, 0, 0, 0, 0);

			// for free spin games
			AddSymbolPay(symbolImageIndices[143], 0, 0, 40, 200, 750);
			// Each free-spin row copies its base counterpart: 143 to 152 take the values of 8 to
			// 17 in order, and 135 matches 0. Editing one group without the other makes the two
			// modes pay differently.
			AddSymbolPay(symbolImageIndices[144], 0, 0, 30, 150, 500);
			AddSymbolPay(symbolImageIndices[145], 0, 0, 30, 100, 500);
			AddSymbolPay(symbolImageIndices[146], 0, 0, 25, 50, 300);
			AddSymbolPay(symbolImageIndices[147], 0, 0, 25, 50, 300);
			AddSymbolPay(symbolImageIndices[148], 0, 0, 25, 50, 300);
			AddSymbolPay(symbolImageIndices[149], 0, 0, 5, 25, 150);
			AddSymbolPay(symbolImageIndices[150], 0, 0, 5, 25, 150);
			AddSymbolPay(symbolImageIndices[151], 0, 0, 5, 25, 150);
			AddSymbolPay(symbolImageIndices[152], 0, 0, 5, 25, 150);
			AddSymbolPay(symbolImageIndices[135], 0, 0, 0, 0, 0);

			// Every row below MAX_SYMBOL_COUNT is copied, not only the 22 symbols registered
			// above, so the grid also receives whatever GetSymbolPay reports for the other rows.
			for (int i = 0; i < MAX_SYMBOL_COUNT; ++i)
			{
				for (int j = 0; j < m_iNumberOfReels; ++j)
				{
					slotGameSymbolPays[i, j] = GetSymbolPay(i, j);
				}
			}
		}

		// Duration of initial freespins triggered by SCATTERS 
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			// Returns 10 whatever nBonusSymbols is; for example, 3 and 5 bonus symbols both give
			// 10.
			return 10;
		}
		
		
		// Duration of freespins retriggered by any of scatter symbols
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			// Also a flat 10 whatever nBonusSymbols is, equal to the initial award, so a retrigger
			// is worth the same count as the first trigger.
			return 10;
		}
	}
}
