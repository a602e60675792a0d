/*
 * Reel, pay and weight-table math for the JackpotParty game. An abstract base keeps two per-reel
 * arrays of weight tables, one for main spins and one for cascades, and draws a random symbol ID
 * for a reel from the matching array. The 96-percent class fills those arrays and also builds five
 * fixed reel strips, the symbol pay table, and cashout-meter and boost tables. The Init methods
 * must run before any Get…Symbol call, because the arrays stay null until then. Every symbol is
 * referred to through an entry of symbolImageIndices.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JackpotParty {
   /// <summary>
   /// Subclasses supply the three Init methods that fill the strips and the two weight-table arrays
   /// used by the symbol getters below.
   /// </summary>
   public abstract class JackpotPartyMathClass : WMSWIAMathClass {
    public abstract void InitCascadeReelWeights();
    public abstract void InitMainReelWeights();
    public abstract void InitReelProbs(SlotReel[] slotReels);

    /// <summary>
    /// One table per reel; a reel number passed to the getters must be below the array length (five
    /// in the 96-percent class).
    /// </summary>
    protected PhantomWeightTable[] mainReelWeights;
    protected PhantomWeightTable[] cascadeReelWeights;

    /// <summary>
    /// Draws from the reel's main-spin table; calling this before InitMainReelWeights indexes a
    /// null array and throws NullReferenceException.
    /// </summary>
    public int GetMainReelSymbol(int reel){
      return mainReelWeights[reel].GetRandomID();
    }
    /// <summary>
    /// Same as GetMainReelSymbol but uses the cascade tables, which InitCascadeReelWeights must
    /// have filled first.
    /// </summary>
    public int GetCascadeReelSymbol(int reel){
      return cascadeReelWeights[reel].GetRandomID();
    }
  }
  public class JackpotPartyWIA96Percent : JackpotPartyMathClass{
    /// <summary>
    /// Builds five identical 15-stop strips. Entries 9 to 14 appear twice each and entries 8, 0 and
    /// 42 once each, so, for example, entry 9 covers 2 of the 15 stops. slotReels needs at least
    /// five elements; any further reels are left alone here.
    /// </summary>
    public override void InitReelProbs(SlotReel[] slotReels) {
      int[] blankReel1 = {
        symbolImageIndices[8],symbolImageIndices[9],symbolImageIndices[10],
        symbolImageIndices[11],symbolImageIndices[12],symbolImageIndices[13],
        symbolImageIndices[14],symbolImageIndices[0],symbolImageIndices[9],
        symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[12],
        symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[42]
      };
      int[] blankReel2 = {
        symbolImageIndices[8],symbolImageIndices[9],symbolImageIndices[10],
        symbolImageIndices[11],symbolImageIndices[12],symbolImageIndices[13],
        symbolImageIndices[14],symbolImageIndices[0],symbolImageIndices[9],
        symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[12],
        symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[42]
      };
      int[] blankReel3 = {
        symbolImageIndices[8],symbolImageIndices[9],symbolImageIndices[10],
        symbolImageIndices[11],symbolImageIndices[12],symbolImageIndices[13],
        symbolImageIndices[14],symbolImageIndices[0],symbolImageIndices[9],
        symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[12],
        symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[42]
      };
      int[] blankReel4 = {
        symbolImageIndices[8],symbolImageIndices[9],symbolImageIndices[10],
        symbolImageIndices[11],symbolImageIndices[12],symbolImageIndices[13],
        symbolImageIndices[14],symbolImageIndices[0],symbolImageIndices[9],
        symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[12],
        symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[42]
      };
      int[] blankReel5 = {
        symbolImageIndices[8],symbolImageIndices[9],symbolImageIndices[10],
        symbolImageIndices[11],symbolImageIndices[12],symbolImageIndices[13],
        symbolImageIndices[14],symbolImageIndices[0],symbolImageIndices[9],
        symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[12],
        symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[42]
      };

      // The array length is passed as the strip length, so each reel gets all 15 stops.
      slotReels[0].InitReelStrip(blankReel1, blankReel1.Length);
      slotReels[1].InitReelStrip(blankReel2, blankReel2.Length);
      slotReels[2].InitReelStrip(blankReel3, blankReel3.Length);
      slotReels[3].InitReelStrip(blankReel4, blankReel4.Length);
      slotReels[4].InitReelStrip(blankReel5, blankReel5.Length);
      // Runs only after all five strips are set, so every reel already has its strip when its
      // position is randomized.
      RandomizeAllReelPositions(slotReels);
    }
    /// <summary>
    /// Each symbol gets five pay values. The first two are zero for every symbol, and entry 42 also
    /// has zero in the third, so it pays only in the last two.
    /// </summary>
    public override void InitSymbolPays(int[,] slotGameSymbolPays) {
      AddSymbolPay(symbolImageIndices[8], 0, 0, 20, 40,  500);
      AddSymbolPay(symbolImageIndices[9], 0, 0, 10, 30,  250);
      AddSymbolPay(symbolImageIndices[10], 0, 0, 10, 15, 150);
      AddSymbolPay(symbolImageIndices[11], 0, 0, 10, 15, 150);
      AddSymbolPay(symbolImageIndices[12], 0, 0, 10, 15, 100);
      AddSymbolPay(symbolImageIndices[13], 0, 0, 10, 15, 100);
      AddSymbolPay(symbolImageIndices[14], 0, 0, 10, 15, 100);
      AddSymbolPay(symbolImageIndices[42], 0, 0, 0, 5,    50);

      // Copies every registered pay into the caller's table; slotGameSymbolPays must be at least
      // MAX_SYMBOL_COUNT by m_iNumberOfReels, or this throws IndexOutOfRangeException.
      for ( int i = 0; i < MAX_SYMBOL_COUNT; i++ ) {
        for ( int j = 0; j < m_iNumberOfReels; j++ ) {
          slotGameSymbolPays[i,j] =
            GetSymbolPay(i,j);
        }
      }
    }
    /// <summary>
    /// Always creates exactly five tables, whatever the reel count. Each holds the same nine
    /// symbols, in the row order of the table below, so column ReelN is table index N-1. The first
    /// table's weights sum to 100 (1+6+15+16+20+20+20+1+1).
    /// </summary>
    public override void InitMainReelWeights() {
      mainReelWeights = new PhantomWeightTable[5];
      for(int i=0; i<5;i++){
        mainReelWeights[i] = new PhantomWeightTable();
      }
      // @WIA_only
      //      Symbol	  Reel1	Reel2	Reel3	Reel4	Reel5
      //      JP8	      1	  40	  11	  4	    8
      //      JP7	      6	  61	  14	  10	  10
      //      JP6	      15	61	  12	  10	  12
      //      JP5	      16	60	  9	    11	  12
      //      JP4	      20	40	  9	    11	  10
      //      JP3	      20	40	  9	    11	  8
      //      JP2	      20	40	  9	    11	  8
      //      HP1	      1	  4	  1	    1	  1
      //      JP1	      1	  4	  1	    2	  1
      mainReelWeights[0].Add(symbolImageIndices[8],1);
      mainReelWeights[0].Add(symbolImageIndices[9],6);
      mainReelWeights[0].Add(symbolImageIndices[10],15);
      mainReelWeights[0].Add(symbolImageIndices[11],16);
      mainReelWeights[0].Add(symbolImageIndices[12],20);
      mainReelWeights[0].Add(symbolImageIndices[13],20);
      mainReelWeights[0].Add(symbolImageIndices[14],20);
      mainReelWeights[0].Add(symbolImageIndices[0],1);
      mainReelWeights[0].Add(symbolImageIndices[42],1);

      // The second reel's weights sum to 350 (40+61+61+60+40+40+40+4+4), the largest total of the
      // five, with entries 0 and 42 each weighted 4 of 350.
      mainReelWeights[1].Add(symbolImageIndices[8],40);
      mainReelWeights[1].Add(symbolImageIndices[9],61);
      mainReelWeights[1].Add(symbolImageIndices[10],61);
      mainReelWeights[1].Add(symbolImageIndices[11],60);
      mainReelWeights[1].Add(symbolImageIndices[12],40);
      mainReelWeights[1].Add(symbolImageIndices[13],40);
      mainReelWeights[1].Add(symbolImageIndices[14],40);
      mainReelWeights[1].Add(symbolImageIndices[0],4);
      mainReelWeights[1].Add(symbolImageIndices[42],4);

      // The third reel's weights sum to 75 (11+14+12+9+9+9+9+1+1).
      mainReelWeights[2].Add(symbolImageIndices[8],11);
      mainReelWeights[2].Add(symbolImageIndices[9],14);
      mainReelWeights[2].Add(symbolImageIndices[10],12);
      mainReelWeights[2].Add(symbolImageIndices[11],9);
      mainReelWeights[2].Add(symbolImageIndices[12],9);
      mainReelWeights[2].Add(symbolImageIndices[13],9);
      mainReelWeights[2].Add(symbolImageIndices[14],9);
      mainReelWeights[2].Add(symbolImageIndices[0],1);
      mainReelWeights[2].Add(symbolImageIndices[42],1);
      
      // The fourth reel's weights sum to 71. Entry 42 is weighted 2 here, against 1 on reels one,
      // three and five.
      mainReelWeights[3].Add(symbolImageIndices[8],4);
      mainReelWeights[3].Add(symbolImageIndices[9],10);
      mainReelWeights[3].Add(symbolImageIndices[10],10);
      mainReelWeights[3].Add(symbolImageIndices[11],11);
      mainReelWeights[3].Add(symbolImageIndices[12],11);
      mainReelWeights[3].Add(symbolImageIndices[13],11);
      mainReelWeights[3].Add(symbolImageIndices[14],11);
      mainReelWeights[3].Add(symbolImageIndices[0],1);
      mainReelWeights[3].Add(symbolImageIndices[42],2);

      // The fifth reel's weights sum to 70 (8+10+12+12+10+8+8+1+1).
      mainReelWeights[4].Add(symbolImageIndices[8],8);
      mainReelWeights[4].Add(symbolImageIndices[9],10);
      mainReelWeights[4].Add(symbolImageIndices[10],12);
      mainReelWeights[4].Add(symbolImageIndices[11],12);
      mainReelWeights[4].Add(symbolImageIndices[12],10);
      mainReelWeights[4].Add(symbolImageIndices[13],8);
      mainReelWeights[4].Add(symbolImageIndices[14],8);
      mainReelWeights[4].Add(symbolImageIndices[0],1);
      mainReelWeights[4].Add(symbolImageIndices[42],1);
    }
    /// <summary>
    /// Cascade tables, built like the main ones: five tables, the same nine symbols, and column
    /// CascadeN as table index N-1. The first table's weights sum to 65 (6+10+10+8+6+7+8+7+3).
    /// </summary>
    public override void InitCascadeReelWeights() {
      cascadeReelWeights = new PhantomWeightTable[5];
      for(int i=0; i<5;i++){
        cascadeReelWeights[i] = new PhantomWeightTable();
      }
      // @WIA_only
      //      Symbol	Cascade1	  Cascade2	  Cascade3	  Cascade4	  Cascade5
      //      JP8      6           2         1            6           6
      //      JP7      10          4         2            8           8
      //      JP6      10          5         3            8           8
      //      JP5      8           4         4            8           8
      //      JP4      6           4         5            8           8
      //      JP3      7           4         5            6           6
      //      JP2      8           4         6            4           4
      //      HP1      7           4         3            1           1
      //      JP1      3           2         1            4           4

      cascadeReelWeights[0].Add(symbolImageIndices[8],6);
      cascadeReelWeights[0].Add(symbolImageIndices[9],10);
      cascadeReelWeights[0].Add(symbolImageIndices[10],10);
      cascadeReelWeights[0].Add(symbolImageIndices[11],8);
      cascadeReelWeights[0].Add(symbolImageIndices[12],6);
      cascadeReelWeights[0].Add(symbolImageIndices[13],7);
      cascadeReelWeights[0].Add(symbolImageIndices[14],8);
      cascadeReelWeights[0].Add(symbolImageIndices[0],7);
      cascadeReelWeights[0].Add(symbolImageIndices[42],3);

      // The second cascade table sums to 33, and entries 0 and 8 get 4 and 2 of that total.
      cascadeReelWeights[1].Add(symbolImageIndices[8],2);
      cascadeReelWeights[1].Add(symbolImageIndices[9],4);
      cascadeReelWeights[1].Add(symbolImageIndices[10],5);
      cascadeReelWeights[1].Add(symbolImageIndices[11],4);
      cascadeReelWeights[1].Add(symbolImageIndices[12],4);
      cascadeReelWeights[1].Add(symbolImageIndices[13],4);
      cascadeReelWeights[1].Add(symbolImageIndices[14],4);
      cascadeReelWeights[1].Add(symbolImageIndices[0],4);
      cascadeReelWeights[1].Add(symbolImageIndices[42],2);
    
      // The third cascade table sums to 30. Its weights mostly rise down the list, from 1 for
      // entry 8 to 6 for entry 14.
      cascadeReelWeights[2].Add(symbolImageIndices[8],1);
      cascadeReelWeights[2].Add(symbolImageIndices[9],2);
      cascadeReelWeights[2].Add(symbolImageIndices[10], 3);
      cascadeReelWeights[2].Add(symbolImageIndices[11], 4);
      cascadeReelWeights[2].Add(symbolImageIndices[12], 5);
      cascadeReelWeights[2].Add(symbolImageIndices[13], 5);
      cascadeReelWeights[2].Add(symbolImageIndices[14], 6);
      cascadeReelWeights[2].Add(symbolImageIndices[0],3);
      cascadeReelWeights[2].Add(symbolImageIndices[42],1);
      
      // The fourth and fifth cascade tables hold the same weights, each summing to 53.
      cascadeReelWeights[3].Add(symbolImageIndices[8],6);
      cascadeReelWeights[3].Add(symbolImageIndices[9],8);
      cascadeReelWeights[3].Add(symbolImageIndices[10],8);
      cascadeReelWeights[3].Add(symbolImageIndices[11],8);
      cascadeReelWeights[3].Add(symbolImageIndices[12],8);
      cascadeReelWeights[3].Add(symbolImageIndices[13],6);
      cascadeReelWeights[3].Add(symbolImageIndices[14],4);
      cascadeReelWeights[3].Add(symbolImageIndices[0],1);
      cascadeReelWeights[3].Add(symbolImageIndices[42],4);
      
      cascadeReelWeights[4].Add(symbolImageIndices[8],6);
      cascadeReelWeights[4].Add(symbolImageIndices[9],8);
      cascadeReelWeights[4].Add(symbolImageIndices[10],8);
      cascadeReelWeights[4].Add(symbolImageIndices[11],8);
      cascadeReelWeights[4].Add(symbolImageIndices[12],8);
      cascadeReelWeights[4].Add(symbolImageIndices[13],6);
      cascadeReelWeights[4].Add(symbolImageIndices[14],4);
      cascadeReelWeights[4].Add(symbolImageIndices[0],1);
      cascadeReelWeights[4].Add(symbolImageIndices[42],4);
    }
    /// <summary>
    /// Calls the base first, then fills both reel-weight arrays and the extra tables.
    /// pwtCashoutMeter is indexed here but not allocated, so it must already have at least five
    /// slots when this runs.
    /// </summary>
    public override void InitWeightTables() {
      base.InitWeightTables();

      InitMainReelWeights();
      InitCascadeReelWeights();

      pwtBoostDecision = new PhantomWeightTable();
      pwtBoostAward = new PhantomWeightTable();

      for(int i = 0; i < 5; i++) {
        pwtCashoutMeter[i] = new PhantomWeightTable();
      }

      // Each meter table holds IDs 0 and 1 with weights summing to 100000. The weight of ID 1
      // falls by about 9807 per table: 49037, 39230, 29422, 19615, 9807.
      pwtCashoutMeter[0].Add(0,50963);// 50963
      pwtCashoutMeter[0].Add(1,49037);
      pwtCashoutMeter[1].Add(0,60770);// 60770
      pwtCashoutMeter[1].Add(1,39230);
      pwtCashoutMeter[2].Add(0,70578);// 70578
      pwtCashoutMeter[2].Add(1,29422);
      pwtCashoutMeter[3].Add(0,80385);// 80385
      pwtCashoutMeter[3].Add(1,19615);
      pwtCashoutMeter[4].Add(0,90193);// 90193
      pwtCashoutMeter[4].Add(1,9807);

      // ID 1 gets 100 of the 1171 total weight and ID 0 the other 1071.
      pwtBoostDecision.Add(0, 1071);
      pwtBoostDecision.Add(1, 100);

      // The award IDs are the values 250 to 800, with weights summing to 100 (54+32+5+7+1+1), so
      // 250 alone holds over half the weight.
      pwtBoostAward.Add(250,54);
      pwtBoostAward.Add(300,32);
      pwtBoostAward.Add(400,5);
      pwtBoostAward.Add(500,7);
      pwtBoostAward.Add(600,1);
      pwtBoostAward.Add(800,1);
    } 
  }
}
