/*
 * Supplies one slot math setup as a KronosMathClass: base-game and free-spin reel strips for five
 * reels, plus a symbol pay table. Each strip is an array of symbolImageIndices lookups, installed
 * with its own length on the matching reel before all reel positions are randomised. Free-spin
 * strips draw only from indices 135 to 165, and the free-spin paying symbols 143 to 151 reuse the
 * pays of base symbols 8 to 16 with the index raised by 135. InitSymbolPays registers pays through
 * AddSymbolPay and then copies the table into the caller's array, one column per reel.
 */
namespace RENNOTIA.Foundation.Slot.Kronos
{
    public class KronosMathTorvovan96Percent : KronosSlotGame.KronosMathClass
    {
        /// <summary>
        /// Builds the base-game strips. Their lengths differ by reel, at 33, 66, 42, 34 and 77
        /// stops for reels one to five, so a symbol's share of a reel depends on both its count and
        /// that length. For example, symbolImageIndices[8] fills 4 of reel one's 33 stops but 12 of
        /// reel five's 77.
        /// </summary>
        public override void InitReelProbs( SlotReel[] slotReels )
        {
            // Reel one has 33 stops, one [42] entry and no [0] entry, with its run of four [8] at
            // the third to sixth stops.
            int[] reelOneReelStrip = {symbolImageIndices[15],symbolImageIndices[11],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[42],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[16],symbolImageIndices[11],symbolImageIndices[14],symbolImageIndices[12]};
            // Reel two has 66 stops, holds [42] four times and [0] twice, and has two separate
            // runs of four [8].
            int[] reelTwoReelStrip = {symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[0],symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[42],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[15],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[14],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[42],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[16],symbolImageIndices[11],symbolImageIndices[0],symbolImageIndices[15],symbolImageIndices[11],symbolImageIndices[14],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[14],symbolImageIndices[15],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[42],symbolImageIndices[16],symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[15],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[11],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[42],symbolImageIndices[16]};            
            // Reel three has 42 stops and only three consecutive [8] entries, where reels one, two
            // and four have runs of four.
            int[] reelThreeReelStrip = {symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[42],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[9],symbolImageIndices[15],symbolImageIndices[11],symbolImageIndices[9],symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[11],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[0],symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[10],symbolImageIndices[14],symbolImageIndices[11]};            
            // Reel four has 34 stops, with [0] at the 13th and 16th stops and a single [42].
            int[] reelFourReelStrip = {symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[0],symbolImageIndices[16],symbolImageIndices[14],symbolImageIndices[0],symbolImageIndices[11],symbolImageIndices[12],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[10],symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[9],symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[42],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[15]};            
            // Reel five has 77 stops, no [0] and two [42]. Its [8] entries form two runs of five
            // plus two single stops, twelve in all.
            int[] reelFiveReelStrip = {symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[11],symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[16],symbolImageIndices[42],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[42],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[11],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[8],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[8],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[14],symbolImageIndices[12],symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[9],symbolImageIndices[16],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[9],symbolImageIndices[16],symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[14],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[14],symbolImageIndices[15],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[14],symbolImageIndices[12],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[11]};            
            
            // Each length is taken from the array itself, so editing a strip above needs no
            // matching count change here. The ReelIndex casts select entries of slotReels, which
            // must therefore hold all five reels.
            slotReels[(int)ReelIndex.REEL1].InitReelStrip( reelOneReelStrip, reelOneReelStrip.Length );
            slotReels[(int)ReelIndex.REEL2].InitReelStrip( reelTwoReelStrip, reelTwoReelStrip.Length );
            slotReels[(int)ReelIndex.REEL3].InitReelStrip( reelThreeReelStrip, reelThreeReelStrip.Length );
            slotReels[(int)ReelIndex.REEL4].InitReelStrip( reelFourReelStrip, reelFourReelStrip.Length );
            slotReels[(int)ReelIndex.REEL5].InitReelStrip( reelFiveReelStrip, reelFiveReelStrip.Length );   

            // Runs only after every strip is installed, so each reel's starting position is chosen
            // against its new strip.
            RandomizeAllReelPositions(slotReels);
        }
    
        /// <summary>
        /// Builds the free-spin strips the same way, with lengths of 33, 42, 36, 43 and 35 stops.
        /// [135] appears only on reels two to four (5, 5 and 6 times). [165] appears once on reels
        /// one, three, four and five and three times on reel two.
        /// </summary>
        public override void InitFreeSpinReelProbs( SlotReel[] slotReels )
        {
            // Free-spin reel one has 33 stops, the same length as base reel one, and no [135].
            int[] reelOneReelStrip = {symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[149],symbolImageIndices[148],symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[150],symbolImageIndices[149],symbolImageIndices[146],symbolImageIndices[144],symbolImageIndices[144],symbolImageIndices[148],symbolImageIndices[151],symbolImageIndices[165],symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[150],symbolImageIndices[146],symbolImageIndices[148],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[150],symbolImageIndices[146],symbolImageIndices[148],symbolImageIndices[151],symbolImageIndices[149],symbolImageIndices[147]};
            // Free-spin reel two has 42 stops, with a run of five [135] and two runs of four
            // [143].
            int[] reelTwoReelStrip = {symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[151],symbolImageIndices[148],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[147],symbolImageIndices[151],symbolImageIndices[144],symbolImageIndices[144],symbolImageIndices[146],symbolImageIndices[150],symbolImageIndices[165],symbolImageIndices[149],symbolImageIndices[148],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[148],symbolImageIndices[149],symbolImageIndices[146],symbolImageIndices[151],symbolImageIndices[165],symbolImageIndices[150],symbolImageIndices[151],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[147],symbolImageIndices[151],symbolImageIndices[165],symbolImageIndices[150],symbolImageIndices[146]};            
            // Free-spin reel three has 36 stops: four [135] in a row plus a single [135] at the
            // 33rd stop.
            int[] reelThreeReelStrip = {symbolImageIndices[148],symbolImageIndices[151],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[147],symbolImageIndices[149],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[150],symbolImageIndices[147],symbolImageIndices[151],symbolImageIndices[146],symbolImageIndices[147],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[148],symbolImageIndices[146],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[148],symbolImageIndices[149],symbolImageIndices[165],symbolImageIndices[151],symbolImageIndices[146],symbolImageIndices[144],symbolImageIndices[144],symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[135],symbolImageIndices[151],symbolImageIndices[147],symbolImageIndices[149]};            
            // Free-spin reel four has 43 stops: five [135] in a row plus one at the 33rd stop, and
            // two runs of four [143].
            int[] reelFourReelStrip = {symbolImageIndices[150],symbolImageIndices[147],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[149],symbolImageIndices[151],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[148],symbolImageIndices[149],symbolImageIndices[151],symbolImageIndices[144],symbolImageIndices[144],symbolImageIndices[149],symbolImageIndices[151],symbolImageIndices[147],symbolImageIndices[149],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[146],symbolImageIndices[147],symbolImageIndices[135],symbolImageIndices[146],symbolImageIndices[148],symbolImageIndices[151],symbolImageIndices[165],symbolImageIndices[150],symbolImageIndices[147],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[146],symbolImageIndices[148]};            
            // Free-spin reel five has 35 stops and, like reel one, no [135].
            int[] reelFiveReelStrip = {symbolImageIndices[150],symbolImageIndices[151],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[148],symbolImageIndices[151],symbolImageIndices[146],symbolImageIndices[149],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[149],symbolImageIndices[151],symbolImageIndices[147],symbolImageIndices[144],symbolImageIndices[144],symbolImageIndices[148],symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[150],symbolImageIndices[148],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[148],symbolImageIndices[146],symbolImageIndices[150],symbolImageIndices[165],symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[146],symbolImageIndices[149],symbolImageIndices[147]};            
            
            // Installed on the same five reels and in the same way as the base strips.
            slotReels[(int)ReelIndex.REEL1].InitReelStrip( reelOneReelStrip, reelOneReelStrip.Length );
            slotReels[(int)ReelIndex.REEL2].InitReelStrip( reelTwoReelStrip, reelTwoReelStrip.Length );
            slotReels[(int)ReelIndex.REEL3].InitReelStrip( reelThreeReelStrip, reelThreeReelStrip.Length );
            slotReels[(int)ReelIndex.REEL4].InitReelStrip( reelFourReelStrip, reelFourReelStrip.Length );
            slotReels[(int)ReelIndex.REEL5].InitReelStrip( reelFiveReelStrip, reelFiveReelStrip.Length );   

            // As in the base setup, positions are randomised only once all free-spin strips are in
            // place.
            RandomizeAllReelPositions(slotReels);
        }
    
        /// <summary>
        /// Registers pays for nine base symbols and nine free-spin symbols, then fills
        /// slotGameSymbolPays from the registered table.
        /// </summary>
        public override void InitSymbolPays( int[,] slotGameSymbolPays )
        {
            // Each call passes five values after the symbol, and the first two are zero in every
            // call here. Down the list no value ever rises, from 40, 200, 750 for [8] to 5, 20,
            // 100 for [15] and [16], which pay the same.
            AddSymbolPay(symbolImageIndices[8], 0,0, 40,200,750);  
            AddSymbolPay(symbolImageIndices[9], 0,0, 30,150,600);  
            AddSymbolPay(symbolImageIndices[10],0,0, 30,100,600);  
            AddSymbolPay(symbolImageIndices[11],0,0, 20,75, 400);  
            AddSymbolPay(symbolImageIndices[12],0,0, 20,50, 400);  
            AddSymbolPay(symbolImageIndices[13],0,0, 20,40, 400);  
            AddSymbolPay(symbolImageIndices[14],0,0, 10,20, 200);  
            AddSymbolPay(symbolImageIndices[15],0,0, 5,20, 100);  
            AddSymbolPay(symbolImageIndices[16],0,0, 5,20, 100);  
            
            // The free-spin rows copy the base rows one for one with the index raised by 135, so
            // [143] gets [8]'s 40, 200, 750 and [151] gets [16]'s 5, 20, 100. Changing a base pay
            // without its partner makes the two modes pay differently.
            AddSymbolPay(symbolImageIndices[143],0,0, 40,200,750);  
            AddSymbolPay(symbolImageIndices[144],0,0, 30,150,600);  
            AddSymbolPay(symbolImageIndices[145],0,0, 30,100,600);  
            AddSymbolPay(symbolImageIndices[146],0,0, 20,75, 400);  
            AddSymbolPay(symbolImageIndices[147],0,0, 20,50, 400);  
            AddSymbolPay(symbolImageIndices[148],0,0, 20,40, 400);  
            AddSymbolPay(symbolImageIndices[149],0,0, 10,20, 200);  
            AddSymbolPay(symbolImageIndices[150],0,0, 5,20, 100);  
            AddSymbolPay(symbolImageIndices[151],0,0, 5,20, 100);  

			// Copies every row from 0 to MAX_SYMBOL_COUNT - 1, not only the rows registered above,
			// across m_iNumberOfReels columns. slotGameSymbolPays must be at least that large in
			// both dimensions, or the write throws IndexOutOfRangeException. Rows with no
			// AddSymbolPay call receive whatever GetSymbolPay returns for them.
			for ( int nRow = 0; nRow < MAX_SYMBOL_COUNT; nRow++ )
			{
			    for ( int nColumn = 0; nColumn < m_iNumberOfReels; nColumn++ )
			    {					
					slotGameSymbolPays[nRow,nColumn] = GetSymbolPay(nRow,nColumn);
			    }   
			}
        }


    }
}
