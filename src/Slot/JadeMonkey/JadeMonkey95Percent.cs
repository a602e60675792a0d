/*
 * Supplies the Jade Monkey math tables that the abstract JadeMonkeyMathClass asks for: five
 * base-game reel strips, five free-spin strips, a pay table for the nine SYMBOLS members and a
 * twenty-entry pick prize list. Each strip is an array of whatever symbolImageIndices maps each
 * SYMBOLS id to. The reel methods load each strip into the matching reel and then hand all reels
 * to RandomizeAllReelPositions. InitSymbolPays fills this model's table through AddSymbolPay and
 * copies it into the caller's array. The prize list is rebuilt each time SetNewPrizeDistribution
 * runs: first from InitMathVars, then again on every GetShuffledSpinPrizes call.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JadeMonkey
{
	public class JadeMonkey95Percent : JadeMonkeyMathClass
	{
    	/// <summary>
    	/// Runs the base initialisation first and only then builds the prize list. As a result,
    	/// pListSpinPrizeValues already holds its twenty prizes once setup ends, before any
    	/// GetShuffledSpinPrizes call rebuilds it.
    	/// </summary>
    	public override void InitMathVars()
		{
			base.InitMathVars();
			SetNewPrizeDistribution();
		}

		/// <summary>
		/// Resets pListSpinPrizeValues to a fixed multiset of twenty PICKEM_PRIZES values stored as
		/// ints; GetShuffledSpinPrizes reorders it afterwards. Duplicates act as weights. Of the 20
		/// entries, CONSOLATION has 4; SPINS_3, SPINS_5 and MULT_1 have 3 each; SPINS_10 has 2; and
		/// each of the three wild prizes, EXTRA_PICK and MULT_2 has 1. If the shuffle is uniform,
		/// the first entry is CONSOLATION with chance 4/20 = 1/5. COUNT is never added.
		/// </summary>
		protected override void SetNewPrizeDistribution()
		{
            // Clearing first is needed because the same list object is reused.
            // GetShuffledSpinPrizes calls this method on every request and returns this list, so
            // without Clear a second call would leave 40 entries with every weight doubled.
            pListSpinPrizeValues.Clear();
            // One entry per wild prize, so each appears exactly once in a rebuilt list.
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.WILD_KITTY);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.WILD_SKYLINE);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.WILD_DIAMOND);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.EXTRA_PICK);
            // Three SPINS_3, three SPINS_5 and two SPINS_10 entries, so eight of the twenty
            // entries are spin prizes.
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.SPINS_3);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.SPINS_3);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.SPINS_3);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.SPINS_5);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.SPINS_5);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.SPINS_5);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.SPINS_10);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.SPINS_10);
            // One MULT_2 against three MULT_1.
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.MULT_2);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.MULT_1);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.MULT_1);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.MULT_1);
            // Four CONSOLATION entries, the largest share. Changing any count in this method
            // changes the list length that callers of GetShuffledSpinPrizes receive.
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.CONSOLATION);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.CONSOLATION);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.CONSOLATION);
            pListSpinPrizeValues.Add((int)PICKEM_PRIZES.CONSOLATION);
		}

		/// <summary>
		/// Builds the five base-game strips inline and loads them into reels 0 to 4. The strip
		/// lengths differ (30, 38, 40, 41 and 60), so each strip passes its own Length to
		/// InitReelStrip. The only weighting visible here is repetition: each extra copy of a
		/// symbol raises its share of that strip.
		/// </summary>
		public override void InitReelProbs(SlotReel[] slotReels)
		{
            // Reel 0, 30 entries: A 8, K 5, Q 4, WILD 4, NINE 3, J 2, TEN 2, and one each of
            // PICKEMBONUS and SCATTER (8+5+4+4+3+2+2+1+1 = 30).
            int[] anReelStrip_0 =
            { 
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.TEN]
            };

            // Reel 1, 38 entries: K 7, Q 6, WILD 5, A 5, TEN 5, J 4, NINE 3, SCATTER 2,
            // PICKEMBONUS 1.
            int[] anReelStrip_1 =
            { 
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q]
            };

            // Reel 2, 40 entries, the most wild-heavy base strip: WILD 11; TEN, A and Q 6 each; K
            // 5; NINE 3; and one each of J, PICKEMBONUS and SCATTER.
            int[] anReelStrip_2 =
            { 
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.J]
            };

            // Reel 3, 41 entries: WILD 7, A 6, Q 6, TEN 5, J 5, K 5, NINE 4, PICKEMBONUS 2,
            // SCATTER 1.
            int[] anReelStrip_3 =
            { 
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.J]
            };

            // Reel 4, 60 entries, the longest strip: A, K, Q, TEN and NINE 8 each, WILD 7, J 7,
            // PICKEMBONUS 4, SCATTER 2. PICKEMBONUS is 4/60 = 1/15 of this strip, against 1/30 on
            // reel 0.
            int[] anReelStrip_4 =
            { 
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS]
            };

            // slotReels must have at least five elements, or the indexing throws
            // IndexOutOfRangeException. Reels past index 4 get no strip from this method.
            slotReels[0].InitReelStrip(anReelStrip_0, anReelStrip_0.Length);
            slotReels[1].InitReelStrip(anReelStrip_1, anReelStrip_1.Length);
            slotReels[2].InitReelStrip(anReelStrip_2, anReelStrip_2.Length);
            slotReels[3].InitReelStrip(anReelStrip_3, anReelStrip_3.Length);
            slotReels[4].InitReelStrip(anReelStrip_4, anReelStrip_4.Length);
            // Called only after all five strips are loaded, so it works on the strips just set.
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Follows the same pattern as InitReelProbs for the free-spin set, with strip lengths 31,
        /// 35, 39, 33 and 47. Compared with the base strips, PICKEMBONUS appears once on every reel
        /// instead of up to four times. The WILD counts per reel are 5, 6, 10, 7 and 9.
        /// </summary>
        public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
        {
            // Reel 0, 31 entries, with 5 WILD, 1 PICKEMBONUS and 1 SCATTER.
            int[] anReelStrip_0 =
            { 
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q]
            };

            // Reel 1, 35 entries: K is the most common with 9, then Q 7 and WILD 6, plus 1
            // PICKEMBONUS and 1 SCATTER.
            int[] anReelStrip_1 =
            { 
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.K]
            };

            // Reel 2, 39 entries: WILD and A have 10 each, about one entry in four apiece, plus 1
            // PICKEMBONUS and 1 SCATTER.
            int[] anReelStrip_2 =
            { 
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD]
            };

            // Reel 3, 33 entries, with 7 WILD, 1 PICKEMBONUS and 1 SCATTER.
            int[] anReelStrip_3 =
            { 
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.J]
            };

            // Reel 4, 47 entries, with 9 WILD, 1 PICKEMBONUS and 2 SCATTER; it is the only
            // free-spin strip with two SCATTER.
            int[] anReelStrip_4 =
            { 
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.TEN],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.PICKEMBONUS],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.J],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.SCATTER],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.K],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.NINE],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.WILD],
                  symbolImageIndices[(int)SYMBOLS.Q],
                  symbolImageIndices[(int)SYMBOLS.A],
                  symbolImageIndices[(int)SYMBOLS.TEN]
            };

            // Same precondition as in InitReelProbs: slotReels needs at least five elements.
            slotReels[0].InitReelStrip(anReelStrip_0, anReelStrip_0.Length);
            slotReels[1].InitReelStrip(anReelStrip_1, anReelStrip_1.Length);
            slotReels[2].InitReelStrip(anReelStrip_2, anReelStrip_2.Length);
            slotReels[3].InitReelStrip(anReelStrip_3, anReelStrip_3.Length);
            slotReels[4].InitReelStrip(anReelStrip_4, anReelStrip_4.Length);
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Registers one five-value row per SYMBOLS member through AddSymbolPay, then copies this
        /// model's table into slotGameSymbolPays. PICKEMBONUS has the largest values (0, 10, 200,
        /// 1000, 3000), followed by J, NINE, TEN, then Q and K, with A and WILD last. SCATTER has
        /// the smallest values (0, 0, 1, 5, 50).
        /// </summary>
        public override void InitSymbolPays(int[,] slotGameSymbolPays)
        {
            // J and PICKEMBONUS are the only rows with a nonzero second value (2 and 10); every
            // other row starts at its third value.
            AddSymbolPay(symbolImageIndices[(int)SYMBOLS.J], 0, 2, 50, 200, 1000);
            AddSymbolPay(symbolImageIndices[(int)SYMBOLS.NINE], 0, 0, 25, 100, 500);
            AddSymbolPay(symbolImageIndices[(int)SYMBOLS.TEN], 0, 0, 15, 50, 250);
            AddSymbolPay(symbolImageIndices[(int)SYMBOLS.Q], 0, 0, 10, 30, 150);
            // Q and K share the same row (0, 0, 10, 30, 150), as do A and WILD (0, 0, 5, 20, 100).
            // Editing one row of a pair leaves the other unchanged.
            AddSymbolPay(symbolImageIndices[(int)SYMBOLS.K], 0, 0, 10, 30, 150);
            AddSymbolPay(symbolImageIndices[(int)SYMBOLS.A], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[(int)SYMBOLS.WILD], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[(int)SYMBOLS.PICKEMBONUS], 0, 10, 200, 1000, 3000);
            AddSymbolPay(symbolImageIndices[(int)SYMBOLS.SCATTER], 0, 0, 1, 5, 50);

            // Copy our data to the parameter.
            for (int symbol = 0; symbol < MAX_SYMBOL_COUNT; symbol++)
            {
                // Copies every symbol index from 0 to MAX_SYMBOL_COUNT - 1, not only the nine
                // registered above, across the first m_iNumberOfReels reels. The array passed in
                // must be at least MAX_SYMBOL_COUNT by m_iNumberOfReels, or the write throws
                // IndexOutOfRangeException.
                for (int reel = 0; reel < m_iNumberOfReels; reel++)
                {
                    slotGameSymbolPays[symbol, reel] = GetSymbolPay(symbol, reel);
                }
            }
        }
    }
}
