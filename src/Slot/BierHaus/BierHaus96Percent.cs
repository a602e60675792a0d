/*
 * Builds one payout variant of a five-reel game: it maps the math symbols to image indices, loads
 * five fixed strips into the reels and fills the pay table. InitReelProbs translates the symbols,
 * sets each reel's strip and only then randomizes all reel positions, so the strips must be in
 * place before that call. InitSymbolPays records each symbol's pays through AddSymbolPay and then
 * copies every symbol-and-reel entry back out with GetSymbolPay into the caller's array.
 */
namespace RENNOTIA.Foundation.Slot.BierHaus
{
	/// <summary>
	/// Bier Haus's payout variant. The strips and pays are made for this build: five strips of 30
	/// stops over the game's eleven line symbols, the wild from the second reel on and one bonus
	/// a reel; pays for three to five of a kind, higher for the pictures than the card suits.
	/// </summary>
	public class BierHaus96Percent : BierHausMathClass
	{
		public override void InitReelProbs(SlotReel[] slotReels)
		{
			// Strips hold image indices, not math symbol ids, so every symbol is translated
			// through symbolImageIndices once here and the locals are used in all five strips.
			int W = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_WILD];
			int HANS = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_A];
			int TAVERN = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_B];
			int KEG = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_C];
			int ACCORDION = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_D];
			int MUG = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_E];
			int PRETZEL = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_F];
			int SPADE = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_G];
			int HEART = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_H];
			int CLUB = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_I];
			int DIAMOND = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_J];
			int BONUS = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_BONUS];

			// Reel 1 holds no W, and every strip has exactly one BONUS among its 30 stops.
			int[] reel1 = {
				HANS, SPADE, MUG, HEART, TAVERN, CLUB, PRETZEL, DIAMOND, KEG, SPADE,
				ACCORDION, HEART, BONUS, CLUB, MUG, DIAMOND, PRETZEL, SPADE, TAVERN, HEART,
				ACCORDION, CLUB, KEG, DIAMOND, MUG, SPADE, PRETZEL, HEART, CLUB, DIAMOND
			};
			int[] reel2 = {
				SPADE, W, HEART, MUG, CLUB, HANS, DIAMOND, PRETZEL, SPADE, TAVERN,
				HEART, ACCORDION, CLUB, BONUS, DIAMOND, KEG, SPADE, MUG, HEART, PRETZEL,
				CLUB, ACCORDION, DIAMOND, W, SPADE, KEG, HEART, TAVERN, CLUB, DIAMOND
			};
			int[] reel3 = {
				HEART, MUG, W, SPADE, PRETZEL, CLUB, HANS, DIAMOND, ACCORDION, HEART,
				TAVERN, SPADE, KEG, CLUB, BONUS, DIAMOND, MUG, HEART, PRETZEL, SPADE,
				W, CLUB, ACCORDION, DIAMOND, KEG, HEART, TAVERN, SPADE, CLUB, DIAMOND
			};
			int[] reel4 = {
				CLUB, PRETZEL, SPADE, W, HEART, MUG, DIAMOND, HANS, CLUB, ACCORDION,
				SPADE, TAVERN, HEART, KEG, DIAMOND, BONUS, CLUB, MUG, SPADE, PRETZEL,
				HEART, W, DIAMOND, ACCORDION, CLUB, KEG, SPADE, TAVERN, HEART, DIAMOND
			};
			int[] reel5 = {
				DIAMOND, MUG, CLUB, PRETZEL, W, SPADE, HANS, HEART, ACCORDION, DIAMOND,
				TAVERN, CLUB, KEG, SPADE, MUG, HEART, BONUS, DIAMOND, PRETZEL, CLUB,
				ACCORDION, SPADE, W, HEART, KEG, DIAMOND, TAVERN, CLUB, SPADE, HEART
			};

			// Each call passes the strip's own length, so a strip can be lengthened or shortened
			// without other edits here. slotReels must hold at least five reels.
			slotReels[0].InitReelStrip(reel1, reel1.Length);
			slotReels[1].InitReelStrip(reel2, reel2.Length);
			slotReels[2].InitReelStrip(reel3, reel3.Length);
			slotReels[3].InitReelStrip(reel4, reel4.Length);
			slotReels[4].InitReelStrip(reel5, reel5.Length);

			// Comes last so that every reel already has its strip when its position is randomized.
			RandomizeAllReelPositions(slotReels);
		}

		public override void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			// After the symbol come pays for one through five of a kind, and the two leading zeros
			// mean one or two pay nothing. For example, three SYMBOL_A pay 50 and five pay 1000.
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_WILD], 0, 0, 100, 500, 2500);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_A], 0, 0, 50, 250, 1000);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_B], 0, 0, 40, 150, 500);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_C], 0, 0, 30, 100, 400);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_D], 0, 0, 25, 75, 300);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_E], 0, 0, 20, 60, 200);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_F], 0, 0, 15, 50, 150);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_G], 0, 0, 10, 25, 100);
			// SYMBOL_G and SYMBOL_H share one pay row, as do SYMBOL_I and SYMBOL_J below.
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_H], 0, 0, 10, 25, 100);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_I], 0, 0, 5, 20, 75);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_J], 0, 0, 5, 20, 75);

			// Copies the recorded pays into the caller's table indexed [symbol, reel]. Symbols
			// never passed to AddSymbolPay still get whatever GetSymbolPay returns for them, and
			// the array must be at least MAX_SYMBOL_COUNT by m_iNumberOfReels.
			for (int j = 0; j < MAX_SYMBOL_COUNT; j++)
			{
				for (int i = 0; i < m_iNumberOfReels; i++)
				{
					slotGameSymbolPays[j, i] = GetSymbolPay(j, i);
				}
			}
		}
	}
}
